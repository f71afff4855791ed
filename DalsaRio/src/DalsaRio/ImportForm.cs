/*
 * Runs a multi-step import wizard inside one form, swapping docked panels in the upper half of a
 * split container while the Back, Next and Cancel buttons sit in the lower half. The user picks an
 * import type, then either a .pwx export file (songs and collections, or style settings) or a
 * folder of .txt song files, then selects the items to import, and finally sees a per-item results
 * list. btnNext_Click and btnBack_Click drive the steps by comparing activePanel.PanelName with
 * the names given to each panel in init, and they use selectedImportType to choose the branch.
 * Export files are deserialized with XmlSerializer and folder files are converted through
 * ImportUtils. The chosen items are then written through DAOs from PWDAOFactory, each outcome is
 * appended to importResultsList, and any save that throws clears importSuccess.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using ComponentFactory.Krypton.Toolkit;

using DalsaRio.Controls.Import;
using DalsaRio.DataAccess;
using DalsaRio.DataObjects;
using DalsaRio.DataAccess.Linq;
using DalsaRio.Utils;



namespace DalsaRio
{
	/// <summary>
	/// One instance covers one pass through the wizard: importSuccess and importResultsList are
	/// never reset, so results build up until the form closes.
	/// </summary>
	public class ImportForm : KryptonForm
	{
		//import types offered by the import options panel
		private const int IMPORT_TYPE_ALL = 0;
		/// <summary>
		/// The import types are compared directly against the int that
		/// importOptionsPanel.getSelectedImportOption returns. A value matching none of them leaves
		/// activePanel on the options panel, which is shown again at the end of btnNext_Click.
		/// </summary>
		private const int IMPORT_TYPE_STYLE_SETTINGS = 2;
		private const int IMPORT_TYPE_SONGSELECT = 3;
		private const int IMPORT_TYPE_PW3 = 4;

		/// <summary>
		/// The main window, used to read the edition, to set and clear the status text, and to
		/// refresh the song and collection lists after saving.
		/// </summary>
		private PwMain pwMain;

		/// <summary>
		/// All seven wizard panels are docked into the same Panel1, and only activePanel is visible
		/// at a time.
		/// </summary>
		private ImportOptionsPanel importOptionsPanel;
		private ImportResultsPanel importResultsPanel;
		private ImportLocationPanel importLocationPanel;
		private ImportFolderPanel importFolderPanel;

		/// <summary>
		/// One ImportSelectPanel class serves three steps, told apart only by the name passed to
		/// its constructor.
		/// </summary>
		private ImportSelectPanel importSelectSongsPanel;
		private ImportSelectPanel importSelectCollectionsPanel;
		private ImportSelectPanel importSelectStylesPanel;

		/// <summary>
		/// Holds one entry per song, collection or style attempted, in processing order;
		/// displayResults hands it to the results panel.
		/// </summary>
		private List<ImportItemResult> importResultsList;

		/// <summary>
		/// Set when leaving the options step; every later step and the Back handler branch on it.
		/// </summary>
		private int selectedImportType;
		/// <summary>
		/// The current step. Both button handlers switch on its PanelName, so the strings passed to
		/// the panel constructors in init must match the literals compared there.
		/// </summary>
		private ImportPanel activePanel;
		/// <summary>
		/// The last path read from the location or folder panel: a file for the .pwx types, a
		/// directory for the .txt types.
		/// </summary>
		private string importLocation;

		private IContainer components;
		private KryptonSplitContainer kryptonSplitContainer1;
		private KryptonButton btnNext;
		private KryptonButton btnCancel;
		private KryptonButton btnBack;

		/// <summary>
		/// Starts true and is only ever set to false, when a save or selection retrieval throws in
		/// one of the import methods; it decides the results headline.
		/// </summary>
		private bool importSuccess = true;

		//constructor
		public ImportForm(PwMain pwMain)
		{
			// Assigned before init runs, because init reads pwMain.programEdition and calls
			// clearStatus.
			this.pwMain = pwMain;

			// Must run before init, which uses kryptonSplitContainer1 and btnBack, both created
			// here.
			InitializeComponent();
			init();
		}

		////private methods
		private void init()
		{
			// Layout is suspended while the panels are added and hidden, and resumed at the end of
			// the method.
			this.SuspendLayout();

			//set buttons state
			btnBack.Enabled = false;

			//display the import options panel first
			importOptionsPanel = new ImportOptionsPanel("ImportOptions");
			// Every panel fills Panel1; steps are switched by stacking the panels there and
			// toggling their visibility.
			importOptionsPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importOptionsPanel);
			// The options panel is the first step, which is why Back was disabled just above.
			activePanel = importOptionsPanel;
			
			//hide external options unless professional edition
			if (pwMain.programEdition != ProgramEdition.PREMIUM_EDITION)
			{
				// Any edition other than PREMIUM_EDITION loses the IMPORT_TYPE_SONGSELECT choice.
				importOptionsPanel.hideSongSelectImportOption();
			}
			
			//hide the PW3 import option for the mobile edition
			if (pwMain.programEdition == ProgramEdition.Mobile)
			{
				importOptionsPanel.hidePW3ImportOption();
			}

			//add import location selection panel
			importLocationPanel = new ImportLocationPanel("ImportLocation");
			importLocationPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importLocationPanel);
			// Stays hidden until Next leaves the options step with IMPORT_TYPE_ALL or
			// IMPORT_TYPE_STYLE_SETTINGS.
			importLocationPanel.Hide();

			//add import folder selection panel
			importFolderPanel = new ImportFolderPanel("ImportFolder");
			importFolderPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importFolderPanel);
			// Used by IMPORT_TYPE_PW3 and IMPORT_TYPE_SONGSELECT in place of the location panel.
			importFolderPanel.Hide();

			//add import results panel
			importResultsPanel = new ImportResultsPanel("ImportResults");
			importResultsPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importResultsPanel);
			// Shown only after the selected items have been saved.
			importResultsPanel.Hide();

			//add select song import panel
			importSelectSongsPanel = new ImportSelectPanel("ImportSongs");
			importSelectSongsPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importSelectSongsPanel);
			// This panel also lists external .txt songs, loaded through loadExternalSongs rather
			// than loadSongs.
			importSelectSongsPanel.setLabelText(String.Format("Choose the {0} to import.", "songs"));
			importSelectSongsPanel.Hide();

			//add select collections import panel
			importSelectCollectionsPanel = new ImportSelectPanel("ImportCollections");
			importSelectCollectionsPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importSelectCollectionsPanel);
			importSelectCollectionsPanel.setLabelText(String.Format("Choose the {0} to import.", "collections"));
			importSelectCollectionsPanel.Hide();

			//add select style import panel
			importSelectStylesPanel = new ImportSelectPanel("ImportStyles");
			importSelectStylesPanel.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Panel1.Controls.Add(importSelectStylesPanel);
			importSelectStylesPanel.setLabelText(String.Format("Choose the {0} to import.", "style settings"));
			importSelectStylesPanel.Hide();

			// Only the options panel is made visible; every other panel was hidden as it was
			// added.
			activePanel.Show();

			pwMain.clearStatus();

			importResultsList = new List<ImportItemResult>();

			this.ResumeLayout();
		}

		//event handlers
		//next button click
		private void btnNext_Click(object sender, EventArgs e)
		{
			// Each branch handles one step and leaves activePanel pointing at the next one. The
			// single Show call at the end of the method displays it, including when a branch keeps
			// activePanel unchanged after an error.
			if (activePanel.PanelName.Equals("ImportOptions"))
			{//import option selection to select import location
				//get the selected import type
				selectedImportType = importOptionsPanel.getSelectedImportOption();

				//hide the active panel
				activePanel.Hide();

				//show the location screen
				switch (selectedImportType)
				{
					// Both .pwx types start from a file step and differ only in the label text at
					// this point.
					case IMPORT_TYPE_ALL:
						activePanel = importLocationPanel;
						// Clearing stops a path chosen in an earlier pass through this step,
						// before pressing Back, from carrying over.
						importLocationPanel.clearLocation();
						importLocationPanel.setLabelText(String.Format("Choose the .pwx file containing the {0} to import.", "songs and collections"));
						break;
					case IMPORT_TYPE_STYLE_SETTINGS:
						activePanel = importLocationPanel;
						importLocationPanel.clearLocation();
						importLocationPanel.setLabelText(String.Format("Choose the .pwx file containing the {0} to import.", "style settings"));
						break;
					// The two .txt types share the folder panel; they differ only in this label
					// and in the converter used later.
					case IMPORT_TYPE_PW3:
						activePanel = importFolderPanel;
						importFolderPanel.clearLocation();
						importFolderPanel.setLabelText(String.Format("Choose a folder containing {0} in .txt format.", "songs from PowerWorship 3.x"));
						break;
					case IMPORT_TYPE_SONGSELECT:
						activePanel = importFolderPanel;
						importFolderPanel.clearLocation();
						importFolderPanel.setLabelText(String.Format("Choose a folder containing {0} in .txt format.", "songs downloaded from SongSelect"));
						break;
				}

				//set buttons state
				btnBack.Enabled = true;
			}
			else if (activePanel.PanelName.Equals("ImportLocation"))
			{//load the items from the import file
				this.importLocation = importLocationPanel.getLocation();

				// A null or zero-length path keeps the wizard on this step. Only the presence of
				// text is checked here; whether the file exists is checked by the reader methods.
				if ((importLocation == null) || (importLocation.Length < 1))
				{//show error
					MessageBox.Show("Import file is not specified.", "Required field", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{//proceed to import and select items
					// Declared outside the try so the catch can name the expected content in its
					// message.
					String importItemCategory = null;

					try
					{
						switch (selectedImportType)
						{
							case IMPORT_TYPE_ALL:
								importItemCategory = "songs and collections";
								
								//load items to import
								importSelectSongsPanel.loadSongs(getPWDataExport(importLocation).Songs);
								importSelectCollectionsPanel.loadCollections(getPWDataExport(importLocation).Collections);

								//hide current panel and select the select song panel
								activePanel.Hide();
								// Songs come first, and the next click moves on to collections.
								activePanel = importSelectSongsPanel;
								break;
							case IMPORT_TYPE_STYLE_SETTINGS:
								importItemCategory = "style settings";

								//load items to import
								importSelectStylesPanel.loadStyles(getPWStyleDataExport(importLocation).StyleData);

								//hide current panel and select the select style panel
								activePanel.Hide();
								activePanel = importSelectStylesPanel;
								// Styles have a single selection step, so the next click saves
								// them.
								btnNext.Text = "Finish";
								break;
						}
					}
					catch (Exception exp)
					{
						// By the time a parse failure reaches this catch, the reader method has
						// already shown its own message; this dialog adds what content was
						// expected.
						MessageBox.Show(exp.Message + "\n\n" +
							String.Format("Ensure you have selected a valid .pwx file containing exported {0} and retry.", importItemCategory), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

						// A failed load throws before the hide and the reassignment, so this keeps
						// the location step as the one shown.
						activePanel = importLocationPanel;
					}
				}
			}
			else if (activePanel.PanelName.Equals("ImportFolder"))
			{//import song files
				// The folder panel returns a directory path, not a file.
				this.importLocation = importFolderPanel.getFolderPath();

				if ((importLocation == null) || (importLocation.Length < 1))
				{//show error
					MessageBox.Show("Import folder is not specified.", "Required field", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{//proceed to import and select songs
					String importItemCategory = null;

					try
					{
						switch (selectedImportType)
						{
							case IMPORT_TYPE_PW3:
								importItemCategory = "songs from PowerWorship 3.x in .txt format";
								// The converters catch reading errors themselves and return
								// whatever songs they read, possibly none. Reading errors
								// therefore do not reach the catch below.
								importSelectSongsPanel.loadExternalSongs(createPWSongsFromPW3(importLocation));

								//hide current panel and select the select song panel
								activePanel.Hide();
								activePanel = importSelectSongsPanel;
								// The folder types skip the collections step, so this selection is
								// the last one.
								btnNext.Text = "Finish";
								break;
							case IMPORT_TYPE_SONGSELECT:
								importItemCategory = "songs downloaded from SongSelect in .txt format";
								importSelectSongsPanel.loadExternalSongs(createPWSongsFromSongSelect(importLocation));

								//hide current panel and select the select song panel
								activePanel.Hide();
								activePanel = importSelectSongsPanel;
								btnNext.Text = "Finish";
								break;
						}
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message + "\n\n" +
							 String.Format("Ensure you have selected a valid folder location containing {0}.", importItemCategory), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

						activePanel = importFolderPanel;
					}
				}
			}
			else if ((activePanel.PanelName.Equals("ImportSongs")) &&
				((selectedImportType != IMPORT_TYPE_SONGSELECT) && (selectedImportType != IMPORT_TYPE_PW3)))
			{//import collections
				// This branch serves IMPORT_TYPE_ALL: after choosing songs the user chooses
				// collections, which is the final selection step.
				activePanel.Hide();
				activePanel = importSelectCollectionsPanel;

				btnNext.Text = "Finish";
			}
			else if (activePanel.PanelName.Equals("ImportCollections") ||
				activePanel.PanelName.Equals("ImportStyles") ||
				(activePanel.PanelName.Equals("ImportSongs") &&
				((selectedImportType == IMPORT_TYPE_SONGSELECT) || (selectedImportType == IMPORT_TYPE_PW3))))
			{//show import results
				//save the selected songs and collections
				switch (selectedImportType)
				{
					// Nothing is saved before this click; Cancel on any earlier step writes
					// nothing.
					case IMPORT_TYPE_ALL:
						importSelectedSongsAndCollections();
						break;
					case IMPORT_TYPE_STYLE_SETTINGS:
						importStyleSettings();
						break;
					case IMPORT_TYPE_SONGSELECT:
					case IMPORT_TYPE_PW3:
						// Both .txt types import songs only.
						importSelectedExternalSongs();
						break;
				}

				//show results
				displayResults(selectedImportType);

				//show the results panel
				activePanel.Hide();
				activePanel = importResultsPanel;
				
				//set buttons state
				btnBack.Enabled = false;
				// Back is disabled and Cancel is hidden, so the only way out is this button's
				// Close caption, which the ImportResults branch below handles.
				btnCancel.Visible = false;
				btnNext.Text = "Close";
			}
			else if (activePanel.PanelName.Equals("ImportResults"))
			{//close import wizard
				// Clears the completion status set by displayResults before the form closes.
				pwMain.clearStatus();
				this.Close();
			}

			//show the active panel
			activePanel.Show();
		}

		//utility methods
		//create the array of PW songs from external PW3 song
		private List<PWSong> createPWSongsFromPW3(String folderPath)
		{
			// Each file is converted in its own try, so one bad file is reported and skipped
			// without stopping the rest. For example, three .txt files with the second unreadable
			// yield two songs after one dialog. A folder that cannot be listed shows one message
			// and yields an empty list.
			List<PWSong> songs = new List<PWSong>();

			// Only *.txt files directly inside folderPath are listed; subfolders are not searched.
			try
			{
				//get the list of the files in the selected folder location
				String[] fileNames = Directory.GetFiles(folderPath, "*.txt", SearchOption.TopDirectoryOnly);

				//read each file and create the PW song
				foreach (String fileName in fileNames)
				{
					try
					{
						songs.Add(ImportUtils.ImportFromPW3(fileName));
					}
					catch (Exception exp)
					{
						MessageBox.Show("Failed to read song:\n\n" + 
							fileName + "\n\n" + 
							 exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Failed to read songs from:\n\n" +
					folderPath + "\n\n" + 
					 exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return songs;
		}

		//create the array of PW songs from SongSelect songs
		private List<PWSong> createPWSongsFromSongSelect(String folderPath)
		{
			// Same structure as createPWSongsFromPW3, differing only in the ImportUtils converter
			// used for each file.
			List<PWSong> songs = new List<PWSong>();

			try
			{
				//get the list of the files in the selected folder location
				String[] fileNames = Directory.GetFiles(folderPath, "*.txt", SearchOption.TopDirectoryOnly);

				//read each file and create the PW song
				foreach (String fileName in fileNames)
				{
					try
					{
						songs.Add(ImportUtils.ImportFromSongSelect(fileName));
					}
					catch (Exception exp)
					{
						MessageBox.Show("Failed to read song: \n\n" +
							fileName + "\n\n" + 
							 exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Failed to read songs from:\n\n" +
					folderPath + "\n\n" + 
					 exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return songs;
		}

		//create the PW songs, groups and styles to import
		private PWDataExport getPWDataExport(String exportLocation)
		{
			// Deserializes the whole file into a PWDataExport whose Songs and Collections feed the
			// select panels. Any failure is shown here and then rethrown, so the caller stays on
			// the location step.
			try
			{
				//retrieve the songs from the exported file
				PWDataExport pwExport = new PWDataExport();
				// The empty instance only supplies the type to the serializer; it is replaced by
				// the deserialized object.
				XmlSerializer serializer = new XmlSerializer(pwExport.GetType());

				//read the XML document without DTD processing
				XmlReaderSettings settings = new XmlReaderSettings();
				// A document that contains a DTD makes the reader throw an XmlException, which the
				// catch reports. With a null resolver, no external resource is fetched.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;

				// The raw stream is passed to XmlReader, which detects the encoding itself. Both
				// objects are disposed when the block exits, including on error.
				using (StreamReader reader = new StreamReader(exportLocation))
				using (XmlReader xmlReader = XmlReader.Create(reader.BaseStream, settings))
				{
					pwExport = (PWDataExport)serializer.Deserialize(xmlReader);
				}

				return pwExport;
			}
			catch (Exception exp)
			{
				MessageBox.Show("Failed to retrieve exported pW songs and collections from:\n\n" + 
					exportLocation + "\n\n" + 
					"Ensure you have selected a valid .pwx file containing exported songs and collections and retry.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

				// Rethrown so that btnNext_Click's catch keeps the wizard on the location step.
				throw exp;
			}
		}
		
		//create the PW styles to import
		private PWStyleDataExport getPWStyleDataExport(String exportLocation)
		{
			// Uses the same reading rules as getPWDataExport, but the root type is
			// PWStyleDataExport, and its StyleData feeds the styles panel.
			try
			{
				//retrieve the styles from the exported file
				PWStyleDataExport pwExport = new PWStyleDataExport();
				XmlSerializer serializer = new XmlSerializer(pwExport.GetType());

				//read the XML document without DTD processing
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;

				using (StreamReader reader = new StreamReader(exportLocation))
				using (XmlReader xmlReader = XmlReader.Create(reader.BaseStream, settings))
				{
					pwExport = (PWStyleDataExport)serializer.Deserialize(xmlReader);
				}

				return pwExport;
			}
			catch (Exception exp)
			{
				MessageBox.Show("Failed to retrieve exported pW style settings from:\n\n" + 
					exportLocation + "\n\n" + 
					"Ensure you have selected a valid .pwx file containing exported style settings and retry.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

				throw exp;
			}
		}

		//display the import results
		private void displayResults(int importType)
		{
			//set the results summary
			if (importSuccess)
			{
				// Skipped items do not count as failures. For example, two songs imported, one
				// skipped and one that threw on saving still gives "Import Failed", with all four
				// listed below with their own results.
				importResultsPanel.setResultsHeadline("Import Success", importSuccess);
				pwMain.setStatus("Import completed successfully");
			}
			else
			{
				importResultsPanel.setResultsHeadline("Import Failed", importSuccess);
				pwMain.setStatus("Import failed");
			}

			//show the imported items and the result
			importResultsPanel.loadResults(importResultsList);
		}

		/// <summary>
		/// Saves the selected songs first and then the selected collections. Each item is saved
		/// inside its own try, so a failure is recorded and the loop goes on to the next item.
		/// </summary>
		private void importSelectedSongsAndCollections()
		{
			try
			{
				//get the songs to import
				List<PWSong> selectedSongs = importSelectSongsPanel.getSelectedSongs();

				// With no songs selected, no song DAO is created and the song list is not
				// refreshed.
				if ((selectedSongs != null) && (selectedSongs.Count > 0))
				{
					//save the selected songs
					IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
					// Declared outside the try so the catch can put the song's name in its message
					// and its result entry.
					String songName = null;

					foreach (PWSong song in selectedSongs)
					{
						try
						{
							songName = song.Name;
							pwMain.setStatus("Importing song: " + songName);

							//check if the song exists, ask user for confirmation if song exists
							if (songDAO.songExists(song))
							{
								// Yes replaces the song through importSong; No records Skipped
								// without writing anything.
								switch (MessageBox.Show("Song: '" + songName + "' already exists. Replace existing song?", "Confirm replace", MessageBoxButtons.YesNo))
								{
									case DialogResult.Yes:
										songDAO.importSong(song);
										importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Success));
										break;
									case DialogResult.No:
										importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Skipped));
										break;
								}
							}
							else
							{
								songDAO.importSong(song);
								importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Success));
							}

						}
						catch (Exception exp)
						{
							MessageBox.Show("Import Error: " + exp.Message + "\n\nFailed to import song: " + songName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Failed));
							this.importSuccess = false;
						}
					}

					// Refreshed once after the loop, whatever the outcomes of the individual songs
					// were.
					pwMain.refreshSongsList();
				}

				//get the groups to import
				List<PWGroup> selectedGroups = importSelectCollectionsPanel.getSelectedGroups();

				// Collections are processed even if every song failed or was skipped.
				if ((selectedGroups != null) && (selectedGroups.Count > 0))
				{
					//save the selected collections
					IPWGroupDAO groupDAO = PWDAOFactory.getPWGroupDAO();
					String groupName = null;

					foreach (PWGroup group in selectedGroups)
					{
						try
						{
							groupName = group.GroupName;
							pwMain.setStatus("Importing collection: " + groupName);

							//check if the collection exists, ask user for confirmation if collection exists
							if (groupDAO.groupExists(group))
							{
								switch (MessageBox.Show("Collection: '" + groupName + "' already exists. Replace existing collection?", "Confirm replace", MessageBoxButtons.YesNo))
								{
									case DialogResult.Yes:
										groupDAO.importGroup(group);
										importResultsList.Add(new ImportItemResult(ImportItemType.Collection, groupName, ImportResult.Success));
										break;
									case DialogResult.No:
										importResultsList.Add(new ImportItemResult(ImportItemType.Collection, groupName, ImportResult.Skipped));
										break;
								}
							}
							else
							{
								groupDAO.importGroup(group);
								importResultsList.Add(new ImportItemResult(ImportItemType.Collection, groupName, ImportResult.Success));
							}
						}
						catch (Exception exp)
						{
							MessageBox.Show("Import Error: " + exp.Message + "\n\nFailed to import collection: " + groupName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							importResultsList.Add(new ImportItemResult(ImportItemType.Collection, groupName, ImportResult.Failed));
							this.importSuccess = false;
						}
					}
					
					// Reached only when at least one collection was selected.
					pwMain.refreshCollectionsList();
				}
			}
			catch (Exception exp)
			{
				// Catches failures outside the per-item tries, such as those from
				// getSelectedSongs, the DAO factory or the refresh calls. Items saved before the
				// failure stay saved and keep their result entries.
				MessageBox.Show("Import Error: " + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.importSuccess = false;
			}
		}

		/// <summary>
		/// Follows the same per-song flow as the song half of importSelectedSongsAndCollections,
		/// for the .txt import types, which have no collections.
		/// </summary>
		private void importSelectedExternalSongs()
		{
			try
			{
				//get the songs to import
				List<PWSong> selectedSongs = importSelectSongsPanel.getSelectedSongs();

				if ((selectedSongs != null) && (selectedSongs.Count > 0))
				{
					//save the selected songs
					IPWSongDAO songDAO = PWDAOFactory.getPWSongDAO();
					String songName = null;

					foreach (PWSong song in selectedSongs)
					{
						try
						{
							songName = song.Name;
							pwMain.setStatus("Importing song: " + songName);

							//check if the song exists, ask user for confirmation if song exists
							if (songDAO.songExists(song))
							{
								switch (MessageBox.Show("Song: '" + songName + "' already exists. Replace existing song?", "Confirm replace", MessageBoxButtons.YesNo))
								{
									case DialogResult.Yes:
										songDAO.importSong(song);
										importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Success));
										break;
									case DialogResult.No:
										importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Skipped));
										break;
								}
							}
							else
							{
								songDAO.importSong(song);
								importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Success));
							}
						}
						catch (Exception exp)
						{
							MessageBox.Show("Import Error: " + exp.Message + "\n\nFailed to import song: " + songName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							importResultsList.Add(new ImportItemResult(ImportItemType.Song, songName, ImportResult.Failed));
							this.importSuccess = false;
						}
					}

					pwMain.refreshSongsList();
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Import Error: " + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.importSuccess = false;
			}
		}
		
		/// <summary>
		/// Styles are checked and saved by name alone, since styleExists and saveSettings take
		/// styleName rather than the export object. No list in the main window is refreshed
		/// afterwards.
		/// </summary>
		private void importStyleSettings()
		{
			try
			{
				//get the styles to import
				List<PWStyleExport> selectedStyles= importSelectStylesPanel.getSelectedStyles();

				if ((selectedStyles != null) && (selectedStyles.Count > 0))
				{
					//save the selected styles
					IPWStyleSettingDAO styleDAO = PWDAOFactory.getPWStyleSettingDAO();
					String styleName = null;

					foreach (PWStyleExport style in selectedStyles)
					{
						try
						{
							styleName = style.Name;
							pwMain.setStatus("Importing style: " + styleName);

							//check if the style exists, ask user for confirmation if style exists
							if (styleDAO.styleExists(styleName))
							{
								switch (MessageBox.Show("Style: '" + styleName + "' already exists. Replace existing style?", "Confirm replace", MessageBoxButtons.YesNo))
								{
									case DialogResult.Yes:
										// Replacing writes the imported StyleSettings under the
										// existing name.
										styleDAO.saveSettings(styleName, style.StyleSettings);
										importResultsList.Add(new ImportItemResult(ImportItemType.Style, styleName, ImportResult.Success));
										break;
									case DialogResult.No:
										importResultsList.Add(new ImportItemResult(ImportItemType.Style, styleName, ImportResult.Skipped));
										break;
								}
							}
							else
							{
								styleDAO.saveSettings(styleName, style.StyleSettings);
								importResultsList.Add(new ImportItemResult(ImportItemType.Style, styleName, ImportResult.Success));
							}
						}
						catch (Exception exp)
						{
							MessageBox.Show("Import Error: " + exp.Message + "\n\nFailed to import style: " + styleName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							importResultsList.Add(new ImportItemResult(ImportItemType.Style, styleName, ImportResult.Failed));
							this.importSuccess = false;
						}
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Import Error: " + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.importSuccess = false;
			}
		}

		//finish button click
		private void btnFinish_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		//cancel button click
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without saving anything, because items are written only on the final
			// selection step's Finish click.
			this.Close();
		}

		//back button click
		private void btnBack_Click(object sender, EventArgs e)
		{
			//hide current panel
			activePanel.Hide();

			//determine the panel to show
			if (activePanel.PanelName.Equals("ImportLocation") || 
				activePanel.PanelName.Equals("ImportFolder"))
			{//display import options panel
				// Leaving a location or folder step returns to the first step, so Back is disabled
				// again. The import type is read again when Next is pressed there.
				btnBack.Enabled = false;
				activePanel = importOptionsPanel;
			}
			else if ((activePanel.PanelName.Equals("ImportSongs") && (selectedImportType != IMPORT_TYPE_SONGSELECT) && (selectedImportType != IMPORT_TYPE_PW3)) || 
				activePanel.PanelName.Equals("ImportStyles"))
			{//display import location selection
				// Both the song step for IMPORT_TYPE_ALL and the style step return to the .pwx
				// file step. The path stays in the panel, because clearLocation runs only when
				// leaving the options step.
				activePanel = importLocationPanel;
			}
			else if (activePanel.PanelName.Equals("ImportSongs") && ((selectedImportType == IMPORT_TYPE_SONGSELECT) || (selectedImportType == IMPORT_TYPE_PW3)))
			{//display import folder selection
				// The .txt types return to the folder step instead.
				activePanel = importFolderPanel;
			}
			else if (activePanel.PanelName.Equals("ImportCollections"))
			{//display select songs to import
				// Going back reloads no panel. The caption reset below also turns any "Finish"
				// back into "Next", because no step before the last selection step finishes the
				// wizard.
				activePanel = importSelectSongsPanel;
			}

			//set the next button state
			btnNext.Text = "Next";

			//show the appropriate panel
			activePanel.Show();
		}

		//close button click
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Disposes the designer components. The wizard panels are child controls of the split
		/// container and are disposed with the form's controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed horizontal split: Panel1 holds the wizard panels, and Panel2 holds Cancel
		/// at the bottom left and Back and Next at the bottom right. ControlBox is turned off, so
		/// the window has no title-bar close box and closes only through these buttons.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm));
			this.kryptonSplitContainer1 = new KryptonSplitContainer();
			this.btnCancel = new KryptonButton();
			this.btnBack = new KryptonButton();
			this.btnNext = new KryptonButton();
			((ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonSplitContainer1
			// 
			this.kryptonSplitContainer1.Cursor = Cursors.Default;
			this.kryptonSplitContainer1.Dock = DockStyle.Fill;
			this.kryptonSplitContainer1.FixedPanel = FixedPanel.Panel2;
			this.kryptonSplitContainer1.IsSplitterFixed = true;
			this.kryptonSplitContainer1.Location = new Point(0, 0);
			this.kryptonSplitContainer1.Margin = new Padding(2);
			this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
			this.kryptonSplitContainer1.Orientation = Orientation.Horizontal;
			// 
			// kryptonSplitContainer1.Panel1
			// 
			this.kryptonSplitContainer1.Panel1.Padding = new Padding(10);
			this.kryptonSplitContainer1.Panel1MinSize = 100;
			// 
			// kryptonSplitContainer1.Panel2
			// 
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnCancel);
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnBack);
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnNext);
			this.kryptonSplitContainer1.Panel2.Padding = new Padding(3);
			this.kryptonSplitContainer1.Panel2MinSize = 60;
			this.kryptonSplitContainer1.Size = new Size(592, 486);
			this.kryptonSplitContainer1.SplitterDistance = 421;
			this.kryptonSplitContainer1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCancel.Location = new Point(12, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(90, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnBack.Location = new Point(394, 23);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(90, 25);
			this.btnBack.TabIndex = 2;
			this.btnBack.Values.Text = "Back";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnNext.Location = new Point(490, 23);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(90, 25);
			this.btnNext.TabIndex = 0;
			this.btnNext.Values.Text = "Next";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// 
			// ImportForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(592, 486);
			this.ControlBox = false;
			this.Controls.Add(this.kryptonSplitContainer1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ImportForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import";
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
