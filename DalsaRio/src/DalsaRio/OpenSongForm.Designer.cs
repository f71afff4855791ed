namespace DalsaRio
{
	partial class OpenSongForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenSongForm));
			this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.lblOpenSongTextBox = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtSongName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.songGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.colSongID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSongTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLastModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnOpen = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
			this.kryptonSplitContainer2.Panel1.SuspendLayout();
			this.kryptonSplitContainer2.Panel2.SuspendLayout();
			this.kryptonSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.songGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonSplitContainer2
			// 
			this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
			this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.kryptonSplitContainer2.IsSplitterFixed = true;
			this.kryptonSplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.kryptonSplitContainer2.Margin = new System.Windows.Forms.Padding(2);
			this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
			this.kryptonSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// kryptonSplitContainer2.Panel1
			// 
			this.kryptonSplitContainer2.Panel1.Controls.Add(this.lblOpenSongTextBox);
			this.kryptonSplitContainer2.Panel1.Controls.Add(this.txtSongName);
			this.kryptonSplitContainer2.Panel1.Margin = new System.Windows.Forms.Padding(3);
			this.kryptonSplitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(12);
			this.kryptonSplitContainer2.Panel1MinSize = 80;
			// 
			// kryptonSplitContainer2.Panel2
			// 
			this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonSplitContainer1);
			this.kryptonSplitContainer2.Panel2MinSize = 100;
			this.kryptonSplitContainer2.Size = new System.Drawing.Size(481, 403);
			this.kryptonSplitContainer2.SplitterDistance = 80;
			this.kryptonSplitContainer2.TabIndex = 0;
			// 
			// lblOpenSongTextBox
			// 
			this.lblOpenSongTextBox.Location = new System.Drawing.Point(9, 24);
			this.lblOpenSongTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.lblOpenSongTextBox.Name = "lblOpenSongTextBox";
			this.lblOpenSongTextBox.Size = new System.Drawing.Size(161, 19);
			this.lblOpenSongTextBox.TabIndex = 1;
			this.lblOpenSongTextBox.Values.Text = "Enter a song title or keywords:";
			// 
			// txtSongName
			// 
			this.txtSongName.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtSongName.Location = new System.Drawing.Point(12, 46);
			this.txtSongName.Name = "txtSongName";
			this.txtSongName.Size = new System.Drawing.Size(457, 22);
			this.txtSongName.TabIndex = 0;
			this.txtSongName.TextChanged += new System.EventHandler(this.txtSongName_TextChanged);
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
			this.kryptonSplitContainer1.Panel1.Controls.Add(this.songGrid);
			this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
			this.kryptonSplitContainer1.Panel1MinSize = 100;
			// 
			// kryptonSplitContainer1.Panel2
			// 
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnCancel);
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.btnOpen);
			this.kryptonSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
			this.kryptonSplitContainer1.Panel2MinSize = 60;
			this.kryptonSplitContainer1.Size = new System.Drawing.Size(481, 318);
			this.kryptonSplitContainer1.SplitterDistance = 253;
			this.kryptonSplitContainer1.TabIndex = 2;
			// 
			// songGrid
			// 
			this.songGrid.AllowUserToAddRows = false;
			this.songGrid.AllowUserToDeleteRows = false;
			this.songGrid.AllowUserToResizeRows = false;
			this.songGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.songGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSongID,
			this.colSongTitle,
			this.colLastModified});
			this.songGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.songGrid.Location = new System.Drawing.Point(10, 10);
			this.songGrid.Name = "songGrid";
			this.songGrid.ReadOnly = true;
			this.songGrid.RowHeadersVisible = false;
			this.songGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.songGrid.Size = new System.Drawing.Size(461, 233);
			this.songGrid.TabIndex = 1;
			// 
			// colSongID
			// 
			this.colSongID.HeaderText = "Song ID";
			this.colSongID.Name = "colSongID";
			this.colSongID.ReadOnly = true;
			this.colSongID.Visible = false;
			// 
			// colSongTitle
			// 
			this.colSongTitle.FillWeight = 120F;
			this.colSongTitle.HeaderText = "Song Title";
			this.colSongTitle.MinimumWidth = 100;
			this.colSongTitle.Name = "colSongTitle";
			this.colSongTitle.ReadOnly = true;
			// 
			// colLastModified
			// 
			this.colLastModified.FillWeight = 69.68384F;
			this.colLastModified.HeaderText = "Last Modified";
			this.colLastModified.MinimumWidth = 50;
			this.colLastModified.Name = "colLastModified";
			this.colLastModified.ReadOnly = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(379, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.Location = new System.Drawing.Point(283, 23);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(90, 25);
			this.btnOpen.TabIndex = 0;
			this.btnOpen.Values.Text = "OK";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// OpenSongForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(481, 403);
			this.Controls.Add(this.kryptonSplitContainer2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OpenSongForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Song";
			this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
			this.kryptonSplitContainer2.Panel1.PerformLayout();
			this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
			this.kryptonSplitContainer2.ResumeLayout(false);
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.songGrid)).EndInit();
			this.ResumeLayout(false);
		}

		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView songGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSongID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSongTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLastModified;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnOpen;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSongName;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOpenSongTextBox;
	}
}
