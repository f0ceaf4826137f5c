namespace MusicPicker.UI
{
    internal partial class ChoiceForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceForm));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnRandom = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPickAll = new System.Windows.Forms.Button();
            this.btnPickGenre = new System.Windows.Forms.Button();
            this.btnPickArtist = new System.Windows.Forms.Button();
            this.btnPickSong = new System.Windows.Forms.Button();
            this.btnPickAlbum = new System.Windows.Forms.Button();
            this.lblNoItemsInfo = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnDeselectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslTotalAlbumCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalAlbumCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTrackCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTrackCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTotalTimeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslFlexible = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedAlbumCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedAlbumCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTrackCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTrackCountValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedTimeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSearchOK = new System.Windows.Forms.Button();
            this.tvSongs = new System.Windows.Forms.TreeView();
            this.btnStartSearch = new System.Windows.Forms.Button();
            this.tbSearchText = new System.Windows.Forms.TextBox();
            this.lblSearchText = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRandom);
            this.pnlButtons.Controls.Add(this.btnSearch);
            this.pnlButtons.Controls.Add(this.btnPickAll);
            this.pnlButtons.Controls.Add(this.btnPickGenre);
            this.pnlButtons.Controls.Add(this.btnPickArtist);
            this.pnlButtons.Controls.Add(this.btnPickSong);
            this.pnlButtons.Controls.Add(this.btnPickAlbum);
            this.pnlButtons.Controls.Add(this.lblNoItemsInfo);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnRandom
            // 
            resources.ApplyResources(this.btnRandom, "btnRandom");
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPickAll
            // 
            resources.ApplyResources(this.btnPickAll, "btnPickAll");
            this.btnPickAll.Name = "btnPickAll";
            this.btnPickAll.UseVisualStyleBackColor = true;
            this.btnPickAll.Click += new System.EventHandler(this.btnPickAll_Click);
            // 
            // btnPickGenre
            // 
            resources.ApplyResources(this.btnPickGenre, "btnPickGenre");
            this.btnPickGenre.Name = "btnPickGenre";
            this.btnPickGenre.UseVisualStyleBackColor = true;
            this.btnPickGenre.Click += new System.EventHandler(this.btnPickGenre_Click);
            // 
            // btnPickArtist
            // 
            resources.ApplyResources(this.btnPickArtist, "btnPickArtist");
            this.btnPickArtist.Name = "btnPickArtist";
            this.btnPickArtist.UseVisualStyleBackColor = true;
            this.btnPickArtist.Click += new System.EventHandler(this.btnPickArtist_Click);
            // 
            // btnPickSong
            // 
            resources.ApplyResources(this.btnPickSong, "btnPickSong");
            this.btnPickSong.Name = "btnPickSong";
            this.btnPickSong.UseVisualStyleBackColor = true;
            this.btnPickSong.Click += new System.EventHandler(this.btnPickSong_Click);
            // 
            // btnPickAlbum
            // 
            resources.ApplyResources(this.btnPickAlbum, "btnPickAlbum");
            this.btnPickAlbum.Name = "btnPickAlbum";
            this.btnPickAlbum.UseVisualStyleBackColor = true;
            this.btnPickAlbum.Click += new System.EventHandler(this.btnPickAlbum_Click);
            // 
            // lblNoItemsInfo
            // 
            resources.ApplyResources(this.lblNoItemsInfo, "lblNoItemsInfo");
            this.lblNoItemsInfo.Name = "lblNoItemsInfo";
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnDeselectAll);
            this.pnlSearch.Controls.Add(this.btnSelectAll);
            this.pnlSearch.Controls.Add(this.statusStrip);
            this.pnlSearch.Controls.Add(this.btnSearchOK);
            this.pnlSearch.Controls.Add(this.tvSongs);
            this.pnlSearch.Controls.Add(this.btnStartSearch);
            this.pnlSearch.Controls.Add(this.tbSearchText);
            this.pnlSearch.Controls.Add(this.lblSearchText);
            resources.ApplyResources(this.pnlSearch, "pnlSearch");
            this.pnlSearch.Name = "pnlSearch";
            // 
            // btnDeselectAll
            // 
            resources.ApplyResources(this.btnDeselectAll, "btnDeselectAll");
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTotalAlbumCount,
            this.tsslTotalAlbumCountValue,
            this.tsslTotalTrackCount,
            this.tsslTotalTrackCountValue,
            this.tsslTotalTime,
            this.tsslTotalTimeValue,
            this.tsslFlexible,
            this.tsslSelectedAlbumCount,
            this.tsslSelectedAlbumCountValue,
            this.tsslSelectedTrackCount,
            this.tsslSelectedTrackCountValue,
            this.tsslSelectedTime,
            this.tsslSelectedTimeValue});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // tsslTotalAlbumCount
            // 
            this.tsslTotalAlbumCount.Name = "tsslTotalAlbumCount";
            resources.ApplyResources(this.tsslTotalAlbumCount, "tsslTotalAlbumCount");
            // 
            // tsslTotalAlbumCountValue
            // 
            this.tsslTotalAlbumCountValue.Name = "tsslTotalAlbumCountValue";
            resources.ApplyResources(this.tsslTotalAlbumCountValue, "tsslTotalAlbumCountValue");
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
            // tsslSelectedAlbumCount
            // 
            this.tsslSelectedAlbumCount.Name = "tsslSelectedAlbumCount";
            resources.ApplyResources(this.tsslSelectedAlbumCount, "tsslSelectedAlbumCount");
            // 
            // tsslSelectedAlbumCountValue
            // 
            this.tsslSelectedAlbumCountValue.Name = "tsslSelectedAlbumCountValue";
            resources.ApplyResources(this.tsslSelectedAlbumCountValue, "tsslSelectedAlbumCountValue");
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
            // btnSearchOK
            // 
            resources.ApplyResources(this.btnSearchOK, "btnSearchOK");
            this.btnSearchOK.Name = "btnSearchOK";
            this.btnSearchOK.UseVisualStyleBackColor = true;
            this.btnSearchOK.Click += new System.EventHandler(this.btnSearchOK_Click);
            // 
            // tvSongs
            // 
            this.tvSongs.CheckBoxes = true;
            this.tvSongs.FullRowSelect = true;
            resources.ApplyResources(this.tvSongs, "tvSongs");
            this.tvSongs.Name = "tvSongs";
            this.tvSongs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvSongs_AfterCheck);
            // 
            // btnStartSearch
            // 
            resources.ApplyResources(this.btnStartSearch, "btnStartSearch");
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += new System.EventHandler(this.btnStartSearch_Click);
            // 
            // tbSearchText
            // 
            resources.ApplyResources(this.tbSearchText, "tbSearchText");
            this.tbSearchText.Name = "tbSearchText";
            // 
            // lblSearchText
            // 
            resources.ApplyResources(this.lblSearchText, "lblSearchText");
            this.lblSearchText.Name = "lblSearchText";
            // 
            // ChoiceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoiceForm";
            this.Load += new System.EventHandler(this.ChoiceForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChoiceForm_KeyDown);
            this.pnlButtons.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblNoItemsInfo;
        private System.Windows.Forms.Button btnPickAlbum;
        private System.Windows.Forms.Button btnPickSong;
        private System.Windows.Forms.Button btnPickArtist;
        private System.Windows.Forms.Button btnPickGenre;
        private System.Windows.Forms.Button btnPickAll;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox tbSearchText;
        private System.Windows.Forms.Label lblSearchText;
        private System.Windows.Forms.Button btnStartSearch;
        private System.Windows.Forms.TreeView tvSongs;
        private System.Windows.Forms.Button btnSearchOK;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTrackCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTrackCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTime;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalTimeValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslFlexible;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTrackCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTrackCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTime;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedTimeValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalAlbumCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotalAlbumCountValue;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedAlbumCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedAlbumCountValue;
        private System.Windows.Forms.Button btnDeselectAll;
        private System.Windows.Forms.Button btnSelectAll;
    }
}
