namespace MusicPicker.UI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpPlaylist = new System.Windows.Forms.TabPage();
            this.lblPlaylistInfo = new System.Windows.Forms.Label();
            this.lvPlaylist = new System.Windows.Forms.ListView();
            this.chPlaylistTrackNumber = new System.Windows.Forms.ColumnHeader();
            this.chPlaylistTrackName = new System.Windows.Forms.ColumnHeader();
            this.chPlaylistAlbumName = new System.Windows.Forms.ColumnHeader();
            this.chPlaylistArtist = new System.Windows.Forms.ColumnHeader();
            this.chPlaylistLength = new System.Windows.Forms.ColumnHeader();
            this.cmsPlaylist = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPickMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShufflePlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReversePlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPlayPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdPlaylist = new System.Windows.Forms.OpenFileDialog();
            this.sfdPlaylist = new System.Windows.Forms.SaveFileDialog();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFacebook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMusicPickeriOs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMusicPickerAndroid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFanShop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbPickMusic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemoveFile = new System.Windows.Forms.ToolStripButton();
            this.tsbShufflePlaylist = new System.Windows.Forms.ToolStripButton();
            this.tsbReversePlaylist = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPlayPlaylist = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslTotalTrackCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTrackCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTimeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslFlexible = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTrackCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTrackCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTimeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl.SuspendLayout();
            this.tpPlaylist.SuspendLayout();
            this.cmsPlaylist.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpPlaylist);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tpPlaylist
            // 
            this.tpPlaylist.Controls.Add(this.lblPlaylistInfo);
            this.tpPlaylist.Controls.Add(this.lvPlaylist);
            resources.ApplyResources(this.tpPlaylist, "tpPlaylist");
            this.tpPlaylist.Name = "tpPlaylist";
            this.tpPlaylist.UseVisualStyleBackColor = true;
            // 
            // lblPlaylistInfo
            // 
            resources.ApplyResources(this.lblPlaylistInfo, "lblPlaylistInfo");
            this.lblPlaylistInfo.Name = "lblPlaylistInfo";
            // 
            // lvPlaylist
            // 
            this.lvPlaylist.AllowDrop = true;
            resources.ApplyResources(this.lvPlaylist, "lvPlaylist");
            this.lvPlaylist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPlaylistTrackNumber,
            this.chPlaylistTrackName,
            this.chPlaylistAlbumName,
            this.chPlaylistArtist,
            this.chPlaylistLength});
            this.lvPlaylist.ContextMenuStrip = this.cmsPlaylist;
            this.lvPlaylist.FullRowSelect = true;
            this.lvPlaylist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPlaylist.HideSelection = false;
            this.lvPlaylist.Name = "lvPlaylist";
            this.lvPlaylist.ShowItemToolTips = true;
            this.lvPlaylist.UseCompatibleStateImageBehavior = false;
            this.lvPlaylist.View = System.Windows.Forms.View.Details;
            this.lvPlaylist.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvPlaylist_ItemDrag);
            this.lvPlaylist.SelectedIndexChanged += new System.EventHandler(this.lvPlaylist_SelectedIndexChanged);
            this.lvPlaylist.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvPlaylist_DragDrop);
            this.lvPlaylist.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvPlaylist_DragEnter);
            this.lvPlaylist.DragOver += new System.Windows.Forms.DragEventHandler(this.lvPlaylist_DragOver);
            this.lvPlaylist.DoubleClick += new System.EventHandler(this.lvPlaylist_DoubleClick);
            this.lvPlaylist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvPlaylist_KeyDown);
            // 
            // chPlaylistTrackNumber
            // 
            resources.ApplyResources(this.chPlaylistTrackNumber, "chPlaylistTrackNumber");
            // 
            // chPlaylistTrackName
            // 
            resources.ApplyResources(this.chPlaylistTrackName, "chPlaylistTrackName");
            // 
            // chPlaylistAlbumName
            // 
            resources.ApplyResources(this.chPlaylistAlbumName, "chPlaylistAlbumName");
            // 
            // chPlaylistArtist
            // 
            resources.ApplyResources(this.chPlaylistArtist, "chPlaylistArtist");
            // 
            // chPlaylistLength
            // 
            resources.ApplyResources(this.chPlaylistLength, "chPlaylistLength");
            // 
            // cmsPlaylist
            // 
            this.cmsPlaylist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPickMusic,
            this.toolStripSeparator7,
            this.tsmiRemoveFile,
            this.tsmiShufflePlaylist,
            this.tsmiReversePlaylist,
            this.toolStripMenuItem1,
            this.tsmiSelectAll,
            this.tsmiInvertSelection,
            this.toolStripSeparator6,
            this.tsmiPlayPlaylist});
            this.cmsPlaylist.Name = "cmsPlaylist";
            resources.ApplyResources(this.cmsPlaylist, "cmsPlaylist");
            // 
            // tsmiPickMusic
            // 
            this.tsmiPickMusic.Image = global::MusicPicker.Properties.Resources.Mp_Logo_16;
            this.tsmiPickMusic.Name = "tsmiPickMusic";
            resources.ApplyResources(this.tsmiPickMusic, "tsmiPickMusic");
            this.tsmiPickMusic.Click += new System.EventHandler(this.tsmiPickMusic_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmiRemoveFile
            // 
            this.tsmiRemoveFile.Image = global::MusicPicker.Properties.Resources.delete16;
            this.tsmiRemoveFile.Name = "tsmiRemoveFile";
            resources.ApplyResources(this.tsmiRemoveFile, "tsmiRemoveFile");
            this.tsmiRemoveFile.Click += new System.EventHandler(this.tsmiRemoveFile_Click);
            // 
            // tsmiShufflePlaylist
            // 
            this.tsmiShufflePlaylist.Image = global::MusicPicker.Properties.Resources.Shuffle16;
            this.tsmiShufflePlaylist.Name = "tsmiShufflePlaylist";
            resources.ApplyResources(this.tsmiShufflePlaylist, "tsmiShufflePlaylist");
            this.tsmiShufflePlaylist.Click += new System.EventHandler(this.tsmiShufflePlaylist_Click);
            // 
            // tsmiReversePlaylist
            // 
            this.tsmiReversePlaylist.Image = global::MusicPicker.Properties.Resources.Reverse16;
            this.tsmiReversePlaylist.Name = "tsmiReversePlaylist";
            resources.ApplyResources(this.tsmiReversePlaylist, "tsmiReversePlaylist");
            this.tsmiReversePlaylist.Click += new System.EventHandler(this.tsmiReversePlaylist_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            resources.ApplyResources(this.tsmiSelectAll, "tsmiSelectAll");
            this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // tsmiInvertSelection
            // 
            this.tsmiInvertSelection.Name = "tsmiInvertSelection";
            resources.ApplyResources(this.tsmiInvertSelection, "tsmiInvertSelection");
            this.tsmiInvertSelection.Click += new System.EventHandler(this.tsmiInvertSelection_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmiPlayPlaylist
            // 
            this.tsmiPlayPlaylist.Image = global::MusicPicker.Properties.Resources.Play_16;
            this.tsmiPlayPlaylist.Name = "tsmiPlayPlaylist";
            resources.ApplyResources(this.tsmiPlayPlaylist, "tsmiPlayPlaylist");
            this.tsmiPlayPlaylist.Click += new System.EventHandler(this.tsmiPlayPlaylist_Click);
            // 
            // ofdPlaylist
            // 
            this.ofdPlaylist.DefaultExt = "m3u8";
            this.ofdPlaylist.FileName = "MusicPicker.m3u";
            resources.ApplyResources(this.ofdPlaylist, "ofdPlaylist");
            // 
            // sfdPlaylist
            // 
            this.sfdPlaylist.DefaultExt = "m3u8";
            this.sfdPlaylist.FileName = "MusicPicker.m3u";
            resources.ApplyResources(this.sfdPlaylist, "sfdPlaylist");
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTools,
            this.tsmiHelp});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.toolStripSeparator2,
            this.tsmiSaveAs,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            resources.ApplyResources(this.tsmiFile, "tsmiFile");
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Image = global::MusicPicker.Properties.Resources.open16;
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Image = global::MusicPicker.Properties.Resources.FloppyDisk16;
            resources.ApplyResources(this.tsmiSaveAs, "tsmiSaveAs");
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOptions});
            this.tsmiTools.Name = "tsmiTools";
            resources.ApplyResources(this.tsmiTools, "tsmiTools");
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Image = global::MusicPicker.Properties.Resources.Settings16;
            this.tsmiOptions.Name = "tsmiOptions";
            resources.ApplyResources(this.tsmiOptions, "tsmiOptions");
            this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFeedback,
            this.toolStripMenuItem3,
            this.tsmiFacebook,
            this.toolStripMenuItem2,
            this.tsmiMusicPickeriOs,
            this.toolStripMenuItem5,
            this.tsmiMusicPickerAndroid,
            this.toolStripMenuItem4,
            this.tsmiFanShop,
            this.toolStripSeparator9,
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            // 
            // tsmiFeedback
            // 
            this.tsmiFeedback.Name = "tsmiFeedback";
            resources.ApplyResources(this.tsmiFeedback, "tsmiFeedback");
            this.tsmiFeedback.Click += new System.EventHandler(this.tsmiFeedback_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // tsmiFacebook
            // 
            this.tsmiFacebook.Image = global::MusicPicker.Properties.Resources.facebook_16_16;
            this.tsmiFacebook.Name = "tsmiFacebook";
            resources.ApplyResources(this.tsmiFacebook, "tsmiFacebook");
            this.tsmiFacebook.Click += new System.EventHandler(this.tsmiFacebook_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // tsmiMusicPickeriOs
            // 
            this.tsmiMusicPickeriOs.Name = "tsmiMusicPickeriOs";
            resources.ApplyResources(this.tsmiMusicPickeriOs, "tsmiMusicPickeriOs");
            this.tsmiMusicPickeriOs.Click += new System.EventHandler(this.tsmiMusicPickeriOs_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // tsmiMusicPickerAndroid
            // 
            this.tsmiMusicPickerAndroid.Name = "tsmiMusicPickerAndroid";
            resources.ApplyResources(this.tsmiMusicPickerAndroid, "tsmiMusicPickerAndroid");
            this.tsmiMusicPickerAndroid.Click += new System.EventHandler(this.tsmiMusicPickerAndroid_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // tsmiFanShop
            // 
            this.tsmiFanShop.Name = "tsmiFanShop";
            resources.ApplyResources(this.tsmiFanShop, "tsmiFanShop");
            this.tsmiFanShop.Click += new System.EventHandler(this.tsmiFanShop_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPickMusic,
            this.toolStripSeparator8,
            this.tsbRemoveFile,
            this.tsbShufflePlaylist,
            this.tsbReversePlaylist,
            this.toolStripSeparator5,
            this.tsbPlayPlaylist});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsbPickMusic
            // 
            this.tsbPickMusic.AutoToolTip = false;
            this.tsbPickMusic.Image = global::MusicPicker.Properties.Resources.Mp_Logo_48;
            resources.ApplyResources(this.tsbPickMusic, "tsbPickMusic");
            this.tsbPickMusic.Name = "tsbPickMusic";
            this.tsbPickMusic.Click += new System.EventHandler(this.tsbPickMusic_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsbRemoveFile
            // 
            this.tsbRemoveFile.AutoToolTip = false;
            this.tsbRemoveFile.Image = global::MusicPicker.Properties.Resources.delete;
            resources.ApplyResources(this.tsbRemoveFile, "tsbRemoveFile");
            this.tsbRemoveFile.Name = "tsbRemoveFile";
            this.tsbRemoveFile.Click += new System.EventHandler(this.tsbRemoveFile_Click);
            // 
            // tsbShufflePlaylist
            // 
            this.tsbShufflePlaylist.AutoToolTip = false;
            this.tsbShufflePlaylist.Image = global::MusicPicker.Properties.Resources.Shuffle;
            resources.ApplyResources(this.tsbShufflePlaylist, "tsbShufflePlaylist");
            this.tsbShufflePlaylist.Name = "tsbShufflePlaylist";
            this.tsbShufflePlaylist.Click += new System.EventHandler(this.tsbShufflePlaylist_Click);
            // 
            // tsbReversePlaylist
            // 
            this.tsbReversePlaylist.AutoToolTip = false;
            this.tsbReversePlaylist.Image = global::MusicPicker.Properties.Resources.Reverse;
            resources.ApplyResources(this.tsbReversePlaylist, "tsbReversePlaylist");
            this.tsbReversePlaylist.Name = "tsbReversePlaylist";
            this.tsbReversePlaylist.Click += new System.EventHandler(this.tsbReversePlaylist_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbPlayPlaylist
            // 
            this.tsbPlayPlaylist.AutoToolTip = false;
            this.tsbPlayPlaylist.Image = global::MusicPicker.Properties.Resources.Play_48;
            resources.ApplyResources(this.tsbPlayPlaylist, "tsbPlayPlaylist");
            this.tsbPlayPlaylist.Name = "tsbPlayPlaylist";
            this.tsbPlayPlaylist.Click += new System.EventHandler(this.tsbPlayPlaylist_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTotalTrackCount,
            this.tsslTotalTrackCountValue,
            this.tsslTotalTime,
            this.tsslTotalTimeValue,
            this.tsslFlexible,
            this.tsslSelectedTrackCount,
            this.tsslSelectedTrackCountValue,
            this.tsslSelectedTime,
            this.tsslSelectedTimeValue});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // tsslTotalTrackCount
            // 
            this.tsslTotalTrackCount.Name = "tsslTotalTrackCount";
            resources.ApplyResources(this.tsslTotalTrackCount, "tsslTotalTrackCount");
            // 
            // tsslTotalTrackCountValue
            // 
            this.tsslTotalTrackCountValue.Name = "tsslTotalTrackCountValue";
            resources.ApplyResources(this.tsslTotalTrackCountValue, "tsslTotalTrackCountValue");
            // 
            // tsslTotalTime
            // 
            this.tsslTotalTime.Name = "tsslTotalTime";
            resources.ApplyResources(this.tsslTotalTime, "tsslTotalTime");
            // 
            // tsslTotalTimeValue
            // 
            this.tsslTotalTimeValue.Name = "tsslTotalTimeValue";
            resources.ApplyResources(this.tsslTotalTimeValue, "tsslTotalTimeValue");
            // 
            // tsslFlexible
            // 
            this.tsslFlexible.Name = "tsslFlexible";
            resources.ApplyResources(this.tsslFlexible, "tsslFlexible");
            this.tsslFlexible.Spring = true;
            // 
            // tsslSelectedTrackCount
            // 
            this.tsslSelectedTrackCount.Name = "tsslSelectedTrackCount";
            resources.ApplyResources(this.tsslSelectedTrackCount, "tsslSelectedTrackCount");
            // 
            // tsslSelectedTrackCountValue
            // 
            this.tsslSelectedTrackCountValue.Name = "tsslSelectedTrackCountValue";
            resources.ApplyResources(this.tsslSelectedTrackCountValue, "tsslSelectedTrackCountValue");
            // 
            // tsslSelectedTime
            // 
            this.tsslSelectedTime.Name = "tsslSelectedTime";
            resources.ApplyResources(this.tsslSelectedTime, "tsslSelectedTime");
            // 
            // tsslSelectedTimeValue
            // 
            this.tsslSelectedTimeValue.Name = "tsslSelectedTimeValue";
            resources.ApplyResources(this.tsslSelectedTimeValue, "tsslSelectedTimeValue");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.statusStrip);
            this.MainMenuStrip = this.msMain;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.tpPlaylist.ResumeLayout(false);
            this.cmsPlaylist.ResumeLayout(false);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpPlaylist;
        private System.Windows.Forms.ListView lvPlaylist;
        private System.Windows.Forms.ColumnHeader chPlaylistTrackNumber;
        private System.Windows.Forms.Label lblPlaylistInfo;
        private System.Windows.Forms.OpenFileDialog ofdPlaylist;
        private System.Windows.Forms.SaveFileDialog sfdPlaylist;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiOptions;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbPlayPlaylist;
        private System.Windows.Forms.ToolStripButton tsbPickMusic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbRemoveFile;
        private System.Windows.Forms.ContextMenuStrip cmsPlaylist;
        private System.Windows.Forms.ToolStripMenuItem tsmiPickMusic;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayPlaylist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiShufflePlaylist;
        private System.Windows.Forms.ToolStripMenuItem tsmiReversePlaylist;
        private System.Windows.Forms.ToolStripButton tsbShufflePlaylist;
        private System.Windows.Forms.ToolStripButton tsbReversePlaylist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiFeedback;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiFacebook;
        private System.Windows.Forms.ToolStripMenuItem tsmiFanShop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmiMusicPickeriOs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmiMusicPickerAndroid;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ColumnHeader chPlaylistTrackName;
        private System.Windows.Forms.ColumnHeader chPlaylistAlbumName;
        private System.Windows.Forms.ColumnHeader chPlaylistArtist;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTrackCount;
        private System.Windows.Forms.ColumnHeader chPlaylistLength;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTime;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTrackCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTimeValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslFlexible;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTrackCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTrackCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTime;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTimeValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiInvertSelection;
    }
}
