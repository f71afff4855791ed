namespace DalsaRio
{
    partial class PwMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.buttonSpecHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.helpContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pWHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userForumsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutDalsaRioMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.appButton_MenuItem_Save = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButton_MenuItem_SaveAll = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButton_MenuItem_Import = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButton_MenuItem_Export = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonAppButton_menuItem_Exit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonTab1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroup1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonNewSong = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonOpenSong = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbon_insertSlide = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonNewSet = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.createSlidesRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup_TitleFont = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonSplitContainerMain = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.lblEnterSong = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEnterSong = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.songList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.songListContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.songListContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.songListContextMenu_AddSongMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.songListContextMenu_OpenSongMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.songListContextMenu_DeleteSongMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.lblEnterGroup = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEnterGroup = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.groupList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.groupListContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.groupListContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.groupListContextMenu_OpenGroupMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.groupListContextMenu_DeleteGroupMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerMain)).BeginInit();
            this.kryptonSplitContainerMain.Panel1.SuspendLayout();
            this.kryptonSplitContainerMain.Panel2.SuspendLayout();
            this.kryptonSplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSpecHelp
            // 
            this.buttonSpecHelp.ContextMenuStrip = this.helpContextMenuStrip;
            this.buttonSpecHelp.Text = "Help";
            this.buttonSpecHelp.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.ButtonSpecs.Add(this.buttonSpecHelp);
            this.kryptonRibbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATButtons.Add(this.saveQATButton);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.appButton_MenuItem_Save);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.appButton_MenuItem_SaveAll);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.appButton_MenuItem_Import);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.appButton_MenuItem_Export);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.kryptonContextMenuItem8);
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.Add(this.kryptonAppButton_menuItem_Exit);
            this.kryptonRibbon1.RibbonTabs.Add(this.kryptonRibbonTab1);
            // 
            // helpContextMenuStrip
            // 
            this.helpContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pWHelpMenuItem,
            this.userForumsMenuItem,
            this.checkForUpdatesMenuItem,
            this.aboutDalsaRioMenuItem});
            this.helpContextMenuStrip.Name = "helpContextMenuStrip";
            // 
            // pWHelpMenuItem
            // 
            this.pWHelpMenuItem.Name = "pWHelpMenuItem";
            this.pWHelpMenuItem.Text = "Help";
            this.pWHelpMenuItem.Click += new System.EventHandler(this.pWHelpMenuItem_Click);
            // 
            // userForumsMenuItem
            // 
            this.userForumsMenuItem.Name = "userForumsMenuItem";
            this.userForumsMenuItem.Text = "User Forums";
            this.userForumsMenuItem.Click += new System.EventHandler(this.userForumsMenuItem_Click);
            // 
            // checkForUpdatesMenuItem
            // 
            this.checkForUpdatesMenuItem.Name = "checkForUpdatesMenuItem";
            this.checkForUpdatesMenuItem.Text = "Check for Updates";
            this.checkForUpdatesMenuItem.Click += new System.EventHandler(this.checkForUpdatesMenuItem_Click);
            // 
            // aboutDalsaRioMenuItem
            // 
            this.aboutDalsaRioMenuItem.Name = "aboutDalsaRioMenuItem";
            this.aboutDalsaRioMenuItem.Text = "About DalsaRio";
            this.aboutDalsaRioMenuItem.Click += new System.EventHandler(this.aboutDalsaRioMenuItem_Click);
            // 
            // saveQATButton
            // 
            this.saveQATButton.Text = "Save";
            this.saveQATButton.Click += new System.EventHandler(this.saveQATButton_Click);
            // 
            // appButton_MenuItem_Save
            // 
            this.appButton_MenuItem_Save.Text = "Save";
            this.appButton_MenuItem_Save.Click += new System.EventHandler(this.appButton_MenuItem_Save_Click);
            // 
            // appButton_MenuItem_SaveAll
            // 
            this.appButton_MenuItem_SaveAll.Text = "Save All";
            this.appButton_MenuItem_SaveAll.Click += new System.EventHandler(this.appButton_MenuItem_SaveAll_Click);
            // 
            // appButton_MenuItem_Import
            // 
            this.appButton_MenuItem_Import.Text = "Import";
            this.appButton_MenuItem_Import.Click += new System.EventHandler(this.appButton_MenuItem_Import_Click);
            // 
            // appButton_MenuItem_Export
            // 
            this.appButton_MenuItem_Export.Text = "Export";
            this.appButton_MenuItem_Export.Click += new System.EventHandler(this.appButton_MenuItem_Export_Click);
            // 
            // kryptonContextMenuItem8
            // 
            this.kryptonContextMenuItem8.Text = "Close";
            this.kryptonContextMenuItem8.Click += new System.EventHandler(this.CloseSelectedPage);
            // 
            // kryptonAppButton_menuItem_Exit
            // 
            this.kryptonAppButton_menuItem_Exit.Text = "Exit";
            this.kryptonAppButton_menuItem_Exit.Click += new System.EventHandler(this.kryptonAppButton_menuItem_Exit_Click);
            // 
            // kryptonRibbonTab1
            // 
            this.kryptonRibbonTab1.Groups.Add(this.kryptonRibbonGroup1);
            this.kryptonRibbonTab1.Groups.Add(this.kryptonRibbonGroup3);
            this.kryptonRibbonTab1.Groups.Add(this.kryptonRibbonGroup2);
            this.kryptonRibbonTab1.Groups.Add(this.kryptonRibbonGroup10);
            this.kryptonRibbonTab1.Groups.Add(this.kryptonRibbonGroup_TitleFont);
            this.kryptonRibbonTab1.Text = "Home";
            // 
            // kryptonRibbonGroup1
            // 
            this.kryptonRibbonGroup1.DialogBoxLauncher = false;
            this.kryptonRibbonGroup1.Items.Add(this.kryptonRibbonGroupTriple2);
            this.kryptonRibbonGroup1.TextLine1 = "Songs";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.Add(this.buttonNewSong);
            this.kryptonRibbonGroupTriple2.Items.Add(this.buttonOpenSong);
            this.kryptonRibbonGroupTriple2.Items.Add(this.kryptonRibbon_insertSlide);
            // 
            // buttonNewSong
            // 
            this.buttonNewSong.TextLine1 = "New Song";
            this.buttonNewSong.Click += new System.EventHandler(this.buttonNewSong_Click);
            // 
            // buttonOpenSong
            // 
            this.buttonOpenSong.TextLine1 = "Open Song";
            this.buttonOpenSong.Click += new System.EventHandler(this.buttonOpenSong_Click);
            // 
            // kryptonRibbon_insertSlide
            // 
            this.kryptonRibbon_insertSlide.TextLine1 = "Insert Slide";
            this.kryptonRibbon_insertSlide.Click += new System.EventHandler(this.kryptonRibbon_insertSlide_Click);
            // 
            // kryptonRibbonGroup3
            // 
            this.kryptonRibbonGroup3.DialogBoxLauncher = false;
            this.kryptonRibbonGroup3.Items.Add(this.kryptonRibbonGroupTriple1);
            this.kryptonRibbonGroup3.TextLine1 = "Collections";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.Add(this.buttonNewSet);
            this.kryptonRibbonGroupTriple1.Items.Add(this.createSlidesRibbonButton);
            // 
            // buttonNewSet
            // 
            this.buttonNewSet.TextLine1 = "New Collection";
            this.buttonNewSet.Click += new System.EventHandler(this.buttonNewSet_Click);
            // 
            // createSlidesRibbonButton
            // 
            this.createSlidesRibbonButton.TextLine1 = "Create Slides";
            this.createSlidesRibbonButton.Click += new System.EventHandler(this.createSlidesRibbonButton_Click);
            // 
            // kryptonRibbonGroup2
            // 
            this.kryptonRibbonGroup2.DialogBoxLauncher = false;
            this.kryptonRibbonGroup2.Items.Add(this.kryptonRibbonGroupTriple3);
            this.kryptonRibbonGroup2.TextLine1 = "File";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.Add(this.kryptonRibbonGroupButton5);
            this.kryptonRibbonGroupTriple3.Items.Add(this.kryptonRibbonGroupButton7);
            // 
            // kryptonRibbonGroupButton5
            // 
            this.kryptonRibbonGroupButton5.TextLine1 = "Save";
            this.kryptonRibbonGroupButton5.Click += new System.EventHandler(this.kryptonRibbon_File_Save_Click);
            // 
            // kryptonRibbonGroupButton7
            // 
            this.kryptonRibbonGroupButton7.TextLine1 = "Save All";
            this.kryptonRibbonGroupButton7.Click += new System.EventHandler(this.kryptonRibbon_File_SaveAll_Click);
            // 
            // kryptonRibbonGroup10
            // 
            this.kryptonRibbonGroup10.DialogBoxLauncher = false;
            this.kryptonRibbonGroup10.Items.Add(this.kryptonRibbonGroupTriple5);
            this.kryptonRibbonGroup10.TextLine1 = "Tools";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.Add(this.kryptonRibbonGroupButton1);
            // 
            // kryptonRibbonGroupButton1
            // 
            this.kryptonRibbonGroupButton1.TextLine1 = "Settings";
            this.kryptonRibbonGroupButton1.Click += new System.EventHandler(this.kryptonRibbonGroupButton1_Click);
            // 
            // kryptonRibbonGroup_TitleFont
            // 
            this.kryptonRibbonGroup_TitleFont.DialogBoxLauncher = true;
            this.kryptonRibbonGroup_TitleFont.TextLine1 = "Title Font";
            this.kryptonRibbonGroup_TitleFont.DialogBoxLauncherClick += new System.EventHandler(this.kryptonRibbonGroup_TitleFont_DialogBoxLauncherClick);
            // 
            // kryptonSplitContainerMain
            // 
            this.kryptonSplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainerMain.Name = "kryptonSplitContainerMain";
            // 
            // kryptonSplitContainerMain.Panel1
            // 
            this.kryptonSplitContainerMain.Panel1.Controls.Add(this.kryptonSplitContainer1);
            // 
            // kryptonSplitContainerMain.Panel2
            // 
            this.kryptonSplitContainerMain.Panel2.Controls.Add(this.navigator);
            this.kryptonSplitContainerMain.Size = new System.Drawing.Size(1008, 560);
            this.kryptonSplitContainerMain.SplitterDistance = 250;
            this.kryptonSplitContainerMain.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.songList);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.txtEnterSong);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.lblEnterSong);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.groupList);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.txtEnterGroup);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.lblEnterGroup);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(250, 560);
            this.kryptonSplitContainer1.SplitterDistance = 320;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // lblEnterSong
            // 
            this.lblEnterSong.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEnterSong.Name = "lblEnterSong";
            this.lblEnterSong.Size = new System.Drawing.Size(250, 20);
            this.lblEnterSong.Values.Text = "Songs";
            // 
            // txtEnterSong
            // 
            this.txtEnterSong.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEnterSong.Name = "txtEnterSong";
            this.txtEnterSong.Size = new System.Drawing.Size(250, 22);
            this.txtEnterSong.TabIndex = 0;
            this.txtEnterSong.TextChanged += new System.EventHandler(this.txtEnterSong_TextChanged);
            // 
            // songList
            // 
            this.songList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.songList.KryptonContextMenu = this.songListContextMenu;
            this.songList.Name = "songList";
            this.songList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.songList.TabIndex = 1;
            // 
            // songListContextMenu
            // 
            this.songListContextMenu.Items.Add(this.songListContextMenuItems);
            // 
            // songListContextMenuItems
            // 
            this.songListContextMenuItems.Items.Add(this.songListContextMenu_AddSongMenuItem);
            this.songListContextMenuItems.Items.Add(this.songListContextMenu_OpenSongMenuItem);
            this.songListContextMenuItems.Items.Add(this.songListContextMenu_DeleteSongMenuItem);
            // 
            // songListContextMenu_AddSongMenuItem
            // 
            this.songListContextMenu_AddSongMenuItem.Text = "Add to Collection";
            this.songListContextMenu_AddSongMenuItem.Click += new System.EventHandler(this.songListContextMenu_AddSongMenuItem_Click);
            // 
            // songListContextMenu_OpenSongMenuItem
            // 
            this.songListContextMenu_OpenSongMenuItem.Text = "Open";
            this.songListContextMenu_OpenSongMenuItem.Click += new System.EventHandler(this.songListContextMenu_OpenSongMenuItem_Click);
            // 
            // songListContextMenu_DeleteSongMenuItem
            // 
            this.songListContextMenu_DeleteSongMenuItem.Text = "Delete";
            this.songListContextMenu_DeleteSongMenuItem.Click += new System.EventHandler(this.songListContextMenu_DeleteSongMenuItem_Click);
            // 
            // lblEnterGroup
            // 
            this.lblEnterGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEnterGroup.Name = "lblEnterGroup";
            this.lblEnterGroup.Size = new System.Drawing.Size(250, 20);
            this.lblEnterGroup.Values.Text = "Collections";
            // 
            // txtEnterGroup
            // 
            this.txtEnterGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEnterGroup.Name = "txtEnterGroup";
            this.txtEnterGroup.Size = new System.Drawing.Size(250, 22);
            this.txtEnterGroup.TabIndex = 2;
            this.txtEnterGroup.TextChanged += new System.EventHandler(this.txtEnterGroup_TextChanged);
            // 
            // groupList
            // 
            this.groupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupList.KryptonContextMenu = this.groupListContextMenu;
            this.groupList.Name = "groupList";
            this.groupList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.groupList.TabIndex = 3;
            // 
            // groupListContextMenu
            // 
            this.groupListContextMenu.Items.Add(this.groupListContextMenuItems);
            // 
            // groupListContextMenuItems
            // 
            this.groupListContextMenuItems.Items.Add(this.groupListContextMenu_OpenGroupMenuItem);
            this.groupListContextMenuItems.Items.Add(this.groupListContextMenu_DeleteGroupMenuItem);
            // 
            // groupListContextMenu_OpenGroupMenuItem
            // 
            this.groupListContextMenu_OpenGroupMenuItem.Text = "Open";
            this.groupListContextMenu_OpenGroupMenuItem.Click += new System.EventHandler(this.groupListContextMenu_OpenGroupMenuItem_Click);
            // 
            // groupListContextMenu_DeleteGroupMenuItem
            // 
            this.groupListContextMenu_DeleteGroupMenuItem.Text = "Delete";
            this.groupListContextMenu_DeleteGroupMenuItem.Click += new System.EventHandler(this.groupListContextMenu_DeleteGroupMenuItem_Click);
            // 
            // navigator
            // 
            this.navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigator.Name = "navigator";
            this.navigator.TabIndex = 4;
            this.navigator.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.kryptonNavigator1_CloseAction);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // PwMain
            // 
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.kryptonSplitContainerMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "PwMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalsaRio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PwMain_FormClosing);
            this.helpContextMenuStrip.ResumeLayout(false);
            this.kryptonSplitContainerMain.Panel1.ResumeLayout(false);
            this.kryptonSplitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerMain)).EndInit();
            this.kryptonSplitContainerMain.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
