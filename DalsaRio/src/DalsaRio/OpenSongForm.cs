/*
 * Lets the user pick songs from a grid filled by the song DAO and opens them in the owning window.
 * The grid starts with every song from findAll. Each text change rebuilds it, using the
 * partial-name search for non-blank input and the full list otherwise. OK opens each selected row
 * through the owner, which must be a PwMain, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.DataAccess;
using DalsaRio.DataAccess.Linq;
using DalsaRio.DataObjects;
using DalsaRio.Exceptions;

namespace DalsaRio
{
	public partial class OpenSongForm : KryptonForm
	{
		private IPWSongDAO songDAO;

		public OpenSongForm()
		{
			InitializeComponent();
			
			this.songDAO = PWDAOFactory.getPWSongDAO();

			loadSongs();
		}

		private void loadSongs()
		{
			List<PWSong> songs = songDAO.findAll();

			foreach (PWSong song in songs) {
				// Cells go in column order: hidden ID, title, then the song's Author.
				songGrid.Rows.Add(song.GUID, song.Name, song.Author);
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in songGrid.SelectedRows) {
				String songName = null;

				try {
					String songId = (String)row.Cells[0].Value;
					songName = (String)row.Cells[1].Value;

					PwMain pw = (PwMain)this.Owner;
					
					pw.OpenSong(songId);
				}
				catch (SongNotFoundException) {
					// A missing song shows an error and the loop moves on to the next selected
					// row; the form still closes afterwards.
					MessageBox.Show("Error opening song: " + songName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}

			this.Close();
		}

		private void txtSongName_TextChanged(object sender, EventArgs e)
		{
			String songFilter = txtSongName.Text;
			songGrid.Rows.Clear();

			if (songFilter != null && songFilter.Trim().Length > 0) {
				
				List<PWSong> songs = songDAO.findSongsByPartialName(songFilter);

				foreach (PWSong song in songs) {
					songGrid.Rows.Add(song.GUID, song.Name, song.Author);
				}
			}
			else {
				loadSongs();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

	}
}
