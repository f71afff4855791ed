/*
 * Runs a step-by-step dialog that exports either songs and collections or style settings to an XML
 * file. Every step panel is created once in init and stacked in the upper pane, and only
 * activePanel is visible at a time. The Next and Back handlers move between steps by comparing
 * activePanel.PanelName with the names passed to each panel's constructor. Option 0 runs options,
 * songs, collections, location, results; option 2 runs options, styles, location, results. At the
 * location step the selected items are serialized with XmlSerializer, and displayResults fills the
 * results panel and the status text of the owning PwMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using DalsaRio.DataObjects;
using DalsaRio.Controls;
using DalsaRio.Controls.Export;
using DalsaRio.Controls.Import;
using System.Xml.Serialization;
using System.IO;

namespace DalsaRio
{
    public class ExportForm : KryptonForm
    {
        private IContainer components;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonButton btnNext;
        private KryptonButton btnCancel;
        private KryptonButton btnBack;

        /// <summary>
        /// Owning main window, used only to clear and set its status text; init calls it, so it
        /// must not be null.
        /// </summary>
        private PwMain pwMain;
        private ExportOptionsPanel exportOptionsPanel;
        private ExportResultsPanel exportResultsPanel;
        private ExportLocationPanel exportLocationPanel;
        private ExportSelectPanel exportSelectCollectionsPanel;
        private ExportSelectPanel exportSelectSongsPanel;
        private ExportSelectPanel exportSelectStyleSettingsPanel;
        /// <summary>
        /// Result rows for the results step; created once in init and appended to by
        /// displayResults.
        /// </summary>
        private List<ExportItemResult> exportResultsList;
        /// <summary>
        /// Option index read from the options step; only 0 (songs and collections) and 2 (style
        /// settings) have branches, so any other value leaves the wizard on the options step and
        /// exports nothing.
        /// </summary>
        private int selectedExportType;
        /// <summary>
        /// The one visible step; its PanelName string decides what Next and Back do.
        /// </summary>
        private ExportPanel activePanel;
        /// <summary>
        /// Path read at the location step, kept so displayResults can pass it to the results panel.
        /// </summary>
        private String exportLocation;
        private string exportItemString;
        private int programEdition;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split whose lower pane is fixed in size and holds Cancel, Back and
        /// Next, while the upper pane, padded by 10, is left empty for init to fill with step
        /// panels; ControlBox is false, so no title-bar buttons are shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnBack = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.kryptonSplitContainer1.IsSplitterFixed = true;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonSplitContainer1.Panel1MinSize = 100;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnBack);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnNext);
            this.kryptonSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainer1.Panel2MinSize = 60;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(592, 486);
            this.kryptonSplitContainer1.SplitterDistance = 421;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.Location = new System.Drawing.Point(12, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(394, 23);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 25);
            this.btnBack.TabIndex = 2;
            this.btnBack.Values.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(490, 23);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 25);
            this.btnNext.TabIndex = 0;
            this.btnNext.Values.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 486);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ExportForm(PwMain pwMain)
        {
            this.pwMain = pwMain;
            // InitializeComponent must run first because init adds panels to
            // kryptonSplitContainer1, which it creates.
            this.InitializeComponent();
            this.init();
        }

        private void init()
        {
            // Layout is suspended so the six docked panels are added and hidden in one pass before
            // anything is drawn.
            SuspendLayout();
            // The first step has nowhere to go back to.
            btnBack.Enabled = false;

            // The string given to each panel's constructor is the PanelName that the navigation
            // handlers compare against, so it must match those literals exactly.
            exportOptionsPanel = new ExportOptionsPanel("ExportOptions");
            exportOptionsPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportOptionsPanel);
            activePanel = exportOptionsPanel;

            exportSelectSongsPanel = new ExportSelectPanel("ExportSongs");
            exportSelectSongsPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportSelectSongsPanel);
            // All panels fill the same area, so every one but the options panel is hidden to leave
            // just the current step showing.
            exportSelectSongsPanel.Hide();
            exportSelectSongsPanel.setLabelText(String.Format("Choose the {0} to export.", "songs"));

            exportSelectCollectionsPanel = new ExportSelectPanel("ExportCollections");
            exportSelectCollectionsPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportSelectCollectionsPanel);
            exportSelectCollectionsPanel.Hide();
            exportSelectCollectionsPanel.setLabelText(String.Format("Choose the {0} to export.", "collections"));

            exportSelectStyleSettingsPanel = new ExportSelectPanel("ExportStyles");
            exportSelectStyleSettingsPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportSelectStyleSettingsPanel);
            exportSelectStyleSettingsPanel.Hide();
            exportSelectStyleSettingsPanel.setLabelText(String.Format("Choose the {0} to export.", "style settings"));

            exportLocationPanel = new ExportLocationPanel("ExportLocation");
            exportLocationPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportLocationPanel);
            exportLocationPanel.Hide();

            exportResultsPanel = new ExportResultsPanel("ExportResults");
            exportResultsPanel.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Panel1.Controls.Add(exportResultsPanel);
            exportResultsPanel.Hide();

            exportResultsList = new List<ExportItemResult>();

            pwMain.clearStatus();

            activePanel.Show();
            ResumeLayout();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Each branch hides the current panel and reassigns activePanel; the single Show at
            // the end of the method then displays the new step.
            if (activePanel.PanelName.Equals("ExportOptions")) // do export options
            {
                // The selection lists are loaded here rather than in init, so returning to the
                // options step and pressing Next again reloads them for the chosen type.
                selectedExportType = exportOptionsPanel.getSelectedExportOption();
                switch (selectedExportType)
                {
                    case 0:
                        // Both lists are loaded now because the collections step follows the songs
                        // step without passing back through this branch.
                        exportSelectSongsPanel.load(ExportItemType.Song);
                        exportSelectCollectionsPanel.load(ExportItemType.Collection);
                        exportLocationPanel.setExportType("SongsAndCollections");
                        activePanel.Hide();
                        activePanel = exportSelectSongsPanel;
                        break;
                    case 2:
                        exportSelectStyleSettingsPanel.load(ExportItemType.Style);
                        exportLocationPanel.setExportType("StyleSettings");
                        activePanel.Hide();
                        activePanel = exportSelectStyleSettingsPanel;
                        break;
                }

                btnBack.Enabled = true;
            }
            else if (activePanel.PanelName.Equals("ExportSongs"))
            {
                activePanel.Hide();
                activePanel = exportSelectCollectionsPanel;
            }
            else if (activePanel.PanelName.Equals("ExportCollections") || activePanel.PanelName.Equals("ExportStyles"))
            {
                switch (selectedExportType)
                {
                    case 0:
                        exportLocationPanel.setLabelText(String.Format("Choose the .pwx file location to contain the exported {0}.", "songs and collections"));
                        break;
                    case 2:
                        exportLocationPanel.setLabelText(String.Format("Choose the .pwx file location to contain the exported {0}.", "style settings"));
                        break;
                }

                activePanel.Hide();
                activePanel = exportLocationPanel;
                // The path is cleared on every arrival, so returning to this step always starts
                // with an empty location.
                exportLocationPanel.clearLocation();

                // Back sets this text to "Next" again when leaving the location step.
                btnNext.Text = "Finish";
            }
            else if (activePanel.PanelName.Equals("ExportLocation")) // export
            {
                exportLocation = exportLocationPanel.getLocation();

                // A null or empty path stops here before any file is touched; the return skips the
                // final Show, but the location panel was never hidden, so it stays on screen.
                if ((exportLocation == null) || (exportLocation.Length < 1))
                {
                    MessageBox.Show("Export file is not specified.", "Required field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Remains false when selectedExportType matches neither case, and displayResults
                // then shows nothing.
                bool exportSuccess = false;
                switch (selectedExportType)
                {
                    case 0:
                        exportSuccess = exportSelectedSongsAndCollections();
                        break;
                    case 2:
                        exportSuccess = exportStyleSettings();
                        break;
                }

                // Results are built before switching panels so the results panel is filled by the
                // time it is shown.
                displayResults(exportSuccess, selectedExportType);

                activePanel.Hide();
                activePanel = exportResultsPanel;

                // After an export, Back is disabled and Cancel hidden, leaving Close as the only
                // way out; the export cannot be rerun from this dialog.
                btnBack.Enabled = false;
                btnCancel.Visible = false;
                btnNext.Text = "Close";
            }
            else if (activePanel.PanelName.Equals("ExportResults"))
            {
                // Close runs first and the final Show still executes on the results panel
                // afterwards.
                pwMain.clearStatus();
                this.Close();
            }

            activePanel.Show();
        }

        /// <summary>
        /// Branches on the selectedExportType field; every selected item gets the same outcome,
        /// because one file write covers them all. Example: songs "B" and "A" plus collection "X"
        /// on success give rows Song A, Song B, Collection X, each marked Success.
        /// </summary>
        private void displayResults(bool success, int exportType)
        {
            switch (selectedExportType)
            {
                case 0:
                    // The selected names may be null, so each list is checked before sorting and
                    // again before use.
                    List<String> exportedSongs = exportSelectSongsPanel.getSelectedItemNames();
                    if (exportedSongs != null)
                    {
                        // Sorting only orders the rows on the results panel; the file content
                        // comes from getSelectedSongs and getSelectedGroups instead.
                        exportedSongs.Sort();
                    }

                    List<String> exportedCollection = exportSelectCollectionsPanel.getSelectedItemNames();
                    if (exportedCollection != null)
                    {
                        exportedCollection.Sort();
                    }

                    if (success)
                    {
                        exportResultsPanel.setResultsHeadline("Export Success", success);
                        if ((exportedSongs != null) && (exportedSongs.Count > 0))
                        {
                            foreach (String song in exportedSongs)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Song, song, ExportResult.Success));
                            }
                        }
                        if ((exportedCollection != null) && (exportedCollection.Count > 0))
                        {
                            foreach (String group in exportedCollection)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Collection, group, ExportResult.Success));
                            }
                        }
                        pwMain.setStatus("Export completed successfully");
                    }
                    else
                    {
                        exportResultsPanel.setResultsHeadline("Export Failed", success);
                        if ((exportedSongs != null) && (exportedSongs.Count > 0))
                        {
                            foreach (String song in exportedSongs)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Song, song, ExportResult.Failed));
                            }
                        }
                        if ((exportedCollection != null) && (exportedCollection.Count > 0))
                        {
                            foreach (String group in exportedCollection)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Collection, group, ExportResult.Failed));
                            }
                        }
                        pwMain.setStatus("Export failed");
                    }
                    break;
                case 2:
                    List<string> exportedStyles = exportSelectStyleSettingsPanel.getSelectedItemNames();
                    if (exportedStyles != null)
                    {
                        exportedStyles.Sort();
                    }

                    if (success)
                    {
                        exportResultsPanel.setResultsHeadline("Export Success", success);
                        if ((exportedStyles != null) && (exportedStyles.Count > 0))
                        {
                            foreach (String style in exportedStyles)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Style, style, ExportResult.Success));
                            }
                        }
                        pwMain.setStatus("Export completed successfully");
                    }
                    else
                    {
                        exportResultsPanel.setResultsHeadline("Export Failed", success);
                        if ((exportedStyles != null) && (exportedStyles.Count > 0))
                        {
                            foreach (String style in exportedStyles)
                            {
                                exportResultsList.Add(new ExportItemResult(ExportItemType.Style, style, ExportResult.Failed));
                            }
                        }
                        pwMain.setStatus("Export failed");
                    }
                    break;
            }

            // Receives the whole accumulated list together with the target path.
            exportResultsPanel.loadResults(exportResultsList, exportLocation);
        }

        /// <summary>
        /// Wraps the selected songs and groups in a PWDataExport and serializes it as XML; returns
        /// true only when the write completes.
        /// </summary>
        private bool exportSelectedSongsAndCollections()
        {
            try
            {
                List<PWSong> songsToExport = exportSelectSongsPanel.getSelectedSongs();
                List<PWGroup> collectionToExport = exportSelectCollectionsPanel.getSelectedGroups();
                PWDataExport pwdata = new PWDataExport(songsToExport, collectionToExport);

                // The serializer is built for the object's runtime type, so that type must be
                // serializable by XmlSerializer or the constructor throws into the catch below.
                XmlSerializer serializer = new XmlSerializer(pwdata.GetType());

                // The path is read from the panel again rather than from exportLocation;
                // StreamWriter creates the file or overwrites an existing one.
                using (StreamWriter stream = new StreamWriter(exportLocationPanel.getLocation()))
                {
                    // Serializing to BaseStream writes the XML straight to the underlying file
                    // stream, and disposing the writer closes the file.
                    serializer.Serialize(stream.BaseStream, pwdata);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, whether building the serializer, opening the file or writing it, is
                // shown here and turned into false, which displayResults reports as Export Failed.
                MessageBox.Show("Export Error: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as exportSelectedSongsAndCollections, but wraps the selected styles in a
        /// PWStyleDataExport.
        /// </summary>
        private bool exportStyleSettings()
        {
            try
            {
                List<PWStyleExport> stylesToExport = exportSelectStyleSettingsPanel.getSelectedStyles();
                PWStyleDataExport pwdata = new PWStyleDataExport(stylesToExport);

                XmlSerializer serializer = new XmlSerializer(pwdata.GetType());

                using (StreamWriter stream = new StreamWriter(exportLocationPanel.getLocation()))
                {
                    serializer.Serialize(stream.BaseStream, pwdata);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Export Error: " + e.Message);
                return false;
            }
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; the export happens only on the location step's
            // Finish.
            this.Close();
        }

        /// <summary>
        /// Walks one step backwards, mirroring btnNext_Click; the selection panels are not
        /// reloaded, so their state is left as the user set it.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            activePanel.Hide();
            // Songs and styles are both first selection steps, so each returns to the options
            // step.
            if (activePanel.PanelName.Equals("ExportSongs") || activePanel.PanelName.Equals("ExportStyles"))
            {
                activePanel = exportOptionsPanel;
            }
            else if (activePanel.PanelName.Equals("ExportCollections"))
            {
                activePanel = exportSelectSongsPanel;
            }
            else if (activePanel.PanelName.Equals("ExportLocation"))
            {
                // The step before the location depends on the export type: the collections list
                // for option 0, the styles list for option 2.
                switch (selectedExportType)
                {
                    case 0:
                        activePanel = exportSelectCollectionsPanel;
                        break;
                    case 2:
                        activePanel = exportSelectStyleSettingsPanel;
                        break;
                }
            }

            // On any step without a branch here, such as the options step, activePanel is
            // unchanged and the same panel is hidden and shown again.
            btnNext.Text = "Next";
            activePanel.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
