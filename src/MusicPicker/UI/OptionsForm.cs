/*
 * Runs a modal settings dialog that edits NewCore, a clone of the Core passed in, for the music
 * source (directories or iTunes), file extensions, default or custom player, language and button
 * icons. Load copies NewCore into the controls and then syncs which controls are enabled. Edits
 * set the shared shouldScan flag. OK validates the three tabs in order and rescans if needed on a
 * BackgroundWorker while a modal ProgressForm waits. It then writes the control values into
 * NewCore and saves them. A scan that fails or is cancelled keeps the dialog open and leaves the
 * options unsaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

using MusicPicker.Logic;

using MusicPicker.Properties;

namespace MusicPicker.UI
{
    internal class OptionsForm : Form
    {
        #region Win32 API

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern uint ExtractIconEx(string szFileName, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, uint nIcons);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool DestroyIcon(IntPtr hIcon);

        #endregion

        #region Private fields

        /// <summary>
        /// Created once in the constructor and reused for every scan. It is not held by components,
        /// so Dispose frees it on its own.
        /// </summary>
        ProgressForm progressForm;
        /// <summary>
        /// Set by edits that change which tracks the library should hold: added or removed
        /// directories, different extensions, or a different source. Only a successful scan clears
        /// it. btnOK_Click scans when this is true or when NewCore has no tracks.
        /// </summary>
        bool shouldScan;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpMusicSource;
        private System.Windows.Forms.Button btnScanDirectories;
        private System.Windows.Forms.Label lblFileExtensionsExample;
        private System.Windows.Forms.TextBox tbFileExtensions;
        private System.Windows.Forms.Label lblFileExtensions;
        private System.Windows.Forms.Label lblDirsInfo;
        private System.Windows.Forms.ListView lvDirs;
        private System.Windows.Forms.ColumnHeader chDirsPath;
        private System.Windows.Forms.Button btnRemoveDir;
        private System.Windows.Forms.Button btnAddDir;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.ComponentModel.BackgroundWorker bgwScanDirectories;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabPage tpPlay;
        private System.Windows.Forms.RadioButton rbtnUseDefaultPlayer;
        private System.Windows.Forms.RadioButton rbtnUseCustomPlayer;
        private System.Windows.Forms.Button btnBrowseCustomPlayerPath;
        private System.Windows.Forms.TextBox tbCustomPlayerPath;
        private System.Windows.Forms.Label lblCustomPlayerPath;
        private System.Windows.Forms.PictureBox pbDefaultPlayer;
        private System.Windows.Forms.TextBox tbCustomPlayerCmdLine;
        private System.Windows.Forms.Label lblCustomPlayerCmdLine;
        private System.Windows.Forms.Label lblDefaultPlayerName;
        private System.Windows.Forms.Label lblCustomPlayerCmdLineExample;
        private System.Windows.Forms.OpenFileDialog ofdSelectCustomPlayer;
        private System.Windows.Forms.TabPage tpOther;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.CheckBox ckbDisplayIconOnMusicChoiceButtons;
        private System.Windows.Forms.RadioButton rbtnMusicSourceDirs;
        private System.Windows.Forms.RadioButton rbtnMusicSourceiTunes;
        private System.Windows.Forms.Button btnScaniTunes;
        private System.ComponentModel.BackgroundWorker bgwScaniTunes;

        #endregion

        #region Public properties

        /// <summary>
        /// The settings as they stood when the dialog opened. They are compared against the new
        /// values to decide on rescans and on the language-restart prompt.
        /// </summary>
        public Core OldCore { get; private set; }
        /// <summary>
        /// The working copy that every control edit and scan writes into. Only this copy is saved.
        /// </summary>
        public Core NewCore { get; private set; }
        public MainForm MainForm { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Both arguments are required. MainForm is used only to save the current playlist before a
        /// language-change restart.
        /// </summary>
        public OptionsForm(Core oldCore, MainForm mainForm)
        {
            if (oldCore == null) throw new ArgumentNullException("oldCore");
            if (mainForm == null) throw new ArgumentNullException("mainForm");

            this.OldCore = oldCore;
            // Edits go into this clone so they stay apart from OldCore until OK is pressed.
            this.NewCore = this.OldCore.Clone();
            this.MainForm = mainForm;
            this.shouldScan = false;

            this.InitializeComponent();

            this.Icon = Icon.FromHandle(Resources.Settings16.GetHicon());

            // One handler serves both scan workers, because only one scan runs at a time while the
            // modal progress form is up.
            this.progressForm = new ProgressForm();
            this.progressForm.CancelButtonClick += new EventHandler(progressForm_CancelButtonClick);

            // Add order fixes the image indexes used by LoadDirectories and AddDirectory: 0 marks
            // an existing directory and 1 a missing one.
            this.imageList.Images.Add(Resources.OK16);
            this.imageList.Images.Add(Resources.Critical16);

            this.ofdSelectCustomPlayer.Filter = Localization.GetString("FilterForExecutableFiles");
            this.ofdSelectCustomPlayer.Title = Localization.GetString("TitleBrowseForCustomMediaPlayer");
        }

        #endregion

        #region Form event handlers

        /// <summary>
        /// Both workers have WorkerSupportsCancellation set in InitializeComponent, which
        /// CancelAsync requires. Each scan then sees CancellationPending through its ShouldCancel
        /// method and stops.
        /// </summary>
        void progressForm_CancelButtonClick(object sender, EventArgs e)
        {
            if (this.bgwScaniTunes.IsBusy) this.bgwScaniTunes.CancelAsync();

            if (!this.bgwScanDirectories.IsBusy) return;

            this.bgwScanDirectories.CancelAsync();
        }

        /// <summary>
        /// Setting Checked in code does not raise the radio buttons' Click handlers. The update
        /// calls in the finally blocks therefore run explicitly, and they run even if loading a
        /// value throws, so the enabled states always match the checked radio buttons.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.tbFileExtensions.Text = this.NewCore.FileExtensions;

                    this.LoadDirectories();

                    if (this.NewCore.MusicSource == MusicSource.Directories)
                    {
                        this.rbtnMusicSourceDirs.Checked = true;
                    }
                    else
                    {
                        this.rbtnMusicSourceiTunes.Checked = true;
                    }

                    if (this.NewCore.PlayerUsage == PlayerUsage.Default)
                    {
                        this.rbtnUseDefaultPlayer.Checked = true;
                    }
                    else
                    {
                        this.rbtnUseCustomPlayer.Checked = true;
                    }

                    this.tbCustomPlayerPath.Text = this.NewCore.CustomPlayerPath;
                    this.tbCustomPlayerCmdLine.Text = this.NewCore.CustomPlayerCommandLine;

                    this.LoadDefaultPlayerControls();

                    // This relies on the combo's three items being in the same order as the
                    // Languages enum values.
                    this.cbLanguage.SelectedIndex = (int)this.NewCore.Language;

                    this.ckbDisplayIconOnMusicChoiceButtons.Checked = this.NewCore.DisplayIconOnMusicChoiceButtons;
                }
                finally
                {
                    this.UpdateButtons();
                }
            }
            finally
            {
                this.UpdatePlayerControls();
                this.UpdateMusicSourceControls();
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the list from NewCore.DirectoryList. Paths that no longer exist get the warning
        /// image, not a removal. BeginUpdate and EndUpdate stop a redraw for each item.
        /// </summary>
        private void LoadDirectories()
        {
            this.lvDirs.BeginUpdate();
            try
            {
                this.lvDirs.Items.Clear();

                int imageIndex;

                foreach (string dirPath in this.NewCore.DirectoryList)
                {
                    imageIndex = 0;
                    if (!Directory.Exists(dirPath)) imageIndex = 1;

                    this.lvDirs.Items.Add(dirPath, imageIndex);
                }
            }
            finally
            {
                this.lvDirs.EndUpdate();
            }
        }

        /// <summary>
        /// Reads the unnamed default value of HKEY_CLASSES_ROOT\.m3u, which is the ProgID
        /// registered for playlists. Returns null when the key is absent or the value is not a
        /// non-empty string, because the empty-string fallback passed to GetValue is then rejected.
        /// </summary>
        string GetDefaultProgId()
        {
            string m3uExtension = ".m3u";

            RegistryKey root = Registry.ClassesRoot;
            if (root == null) return null;

            RegistryKey m3uKey = root.OpenSubKey(m3uExtension);
            if (m3uKey == null) return null;

            object progIdObject = m3uKey.GetValue(null, string.Empty);
            m3uKey.Close();
            if (progIdObject == null) return null;

            string progId = progIdObject as string;
            if (string.IsNullOrEmpty(progId)) return null;

            return progId;
        }

        /// <summary>
        /// Follows the .m3u ProgID to its DefaultIcon value, which has the form "path,index", and
        /// shows the player's file name and icon. For "player.exe,2" the label shows "player" and
        /// icon 2 is extracted. Any missing step returns early and leaves the controls as designed.
        /// </summary>
        private void LoadDefaultPlayerControls()
        {
            string progId = GetDefaultProgId();
            if (progId == null) return;

            RegistryKey root = Registry.ClassesRoot;
            if (root == null) return;

            RegistryKey progIdKey = root.OpenSubKey(progId);
            if (progIdKey == null) return;

            RegistryKey defaultIconKey = progIdKey.OpenSubKey("DefaultIcon");
            progIdKey.Close();
            if (defaultIconKey == null) return;

            // retrieve the default (un-named) value from the key
            object valueObject = defaultIconKey.GetValue(null, string.Empty);
            defaultIconKey.Close();
            if (valueObject == null) return;

            string value = valueObject as string;
            if (string.IsNullOrEmpty(value)) return;

            string[] parts = value.Split(',');
            if (parts.Length == 0) return;

            string playerPath = parts[0];
            if (string.IsNullOrEmpty(playerPath)) return;

            try
            {
                // GetFileNameWithoutExtension can throw ArgumentException on characters invalid in
                // a path. The raw text is shown instead.
                this.lblDefaultPlayerName.Text = Path.GetFileNameWithoutExtension(playerPath);
            }
            catch (ArgumentException)
            {
                this.lblDefaultPlayerName.Text = playerPath;
            }

            int iconIndex = 0;
            // A non-numeric index such as "player.exe,abc" falls back to icon 0. With no comma,
            // parts has one element and 0 is used.
            if ((parts.Length > 1) && (!int.TryParse(parts[1], out iconIndex))) iconIndex = 0;

            IntPtr[] iconPtr = { IntPtr.Zero };
            IntPtr[] smallIconPtr = { IntPtr.Zero };

            try
            {
                uint numIcons = 1;
                // Requests one large and one small icon. The return value is the number extracted,
                // so 0 means nothing was found. The finally block still runs after that return.
                uint ret = ExtractIconEx(playerPath, iconIndex, iconPtr, smallIconPtr, numIcons);
                if (ret == 0) return;

                if (iconPtr[0] != IntPtr.Zero)
                {
                    this.pbDefaultPlayer.Image = Bitmap.FromHicon(iconPtr[0]);
                }
                else if (smallIconPtr[0] != IntPtr.Zero)
                {
                    this.pbDefaultPlayer.Image = Bitmap.FromHicon(smallIconPtr[0]);
                }
            }
            finally
            {
                // Every non-zero handle ExtractIconEx filled in is destroyed here, whether or not
                // it was turned into the picture.
                foreach (IntPtr icon in iconPtr)
                {
                    if (icon == IntPtr.Zero) continue;

                    DestroyIcon(icon);
                }

                foreach (IntPtr smallIcon in smallIconPtr)
                {
                    if (smallIcon == IntPtr.Zero) continue;

                    DestroyIcon(smallIcon);
                }
            }
        }

        private void btnAddDir_Click(object sender, EventArgs e)
        {
            // The previous selection is cleared so that only the newly added directory ends up
            // selected.
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

            this.lvDirs.SelectedItems.Clear();

            AddDirectory(this.folderBrowserDialog.SelectedPath);

            UpdateButtons();
        }

        /// <summary>
        /// Duplicates are detected against the list view text, ignoring case, so "D:\Music" and
        /// "d:\music" count as one entry. A missing directory is still added, with the warning
        /// image. Both the list view and NewCore.DirectoryList are updated, and a rescan is
        /// flagged.
        /// </summary>
        void AddDirectory(string path)
        {
            foreach (ListViewItem existItem in this.lvDirs.Items)
            {
                if (string.Equals(existItem.Text, path, StringComparison.OrdinalIgnoreCase)) return;
            }

            int imageIndex = 0;
            if (!Directory.Exists(path)) imageIndex = 1;
            ListViewItem item = this.lvDirs.Items.Add(path, imageIndex);
            if (item == null) return;

            NewCore.DirectoryList.Add(path);

            item.Selected = true;
            item.Focused = true;

            this.shouldScan = true;
        }

        private void btnRemoveDir_Click(object sender, EventArgs e)
        {
            RemoveSelectedDirsItems();
        }

        /// <summary>
        /// Remove needs a selection and Scan needs at least one directory. Both also need the
        /// directories source chosen. The iTunes scan button follows only the source choice.
        /// </summary>
        private void UpdateButtons()
        {
            this.btnRemoveDir.Enabled = (lvDirs.SelectedItems.Count > 0 && this.rbtnMusicSourceDirs.Checked);
            this.btnScanDirectories.Enabled = (this.lvDirs.Items.Count > 0 && this.rbtnMusicSourceDirs.Checked);
            this.btnScaniTunes.Enabled = this.rbtnMusicSourceiTunes.Checked;
        }

        /// <summary>
        /// An emptied box reverts to the last value stored in NewCore, so the field is never left
        /// blank. The comparison with OldCore is ordinal and case-sensitive, so changing only
        /// ".MP3" to ".mp3" still flags a rescan.
        /// </summary>
        private void tbFileExtensions_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbFileExtensions.Text))
            {
                this.tbFileExtensions.Text = this.NewCore.FileExtensions;
            }

            this.NewCore.FileExtensions = this.tbFileExtensions.Text;

            if (!string.Equals(this.OldCore.FileExtensions, this.tbFileExtensions.Text))
            {
                this.shouldScan = true;
            }
        }

        /// <summary>
        /// With iTunes as the source, the extensions are not used here and no check applies. On
        /// failure this switches to the tab, focuses the box and shows the error before returning
        /// false.
        /// </summary>
        bool CheckMusicSourcePage()
        {
            if (this.rbtnMusicSourceiTunes.Checked) return true;

            if (string.IsNullOrEmpty(this.tbFileExtensions.Text))
            {
                this.tabControl.SelectedTab = this.tpMusicSource;

                this.tbFileExtensions.Focus();

                this.NewCore.ShowError(Localization.GetString("ErrorFileExtensionsEmpty"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checks run in order: path present, file exists, command line present, command line
        /// contains the playlist placeholder. The first failure switches to the Play tab and
        /// focuses the control to fix. The path box is read-only, so focus goes to its Browse
        /// button.
        /// </summary>
        bool CheckPlayPage()
        {
            if (this.rbtnUseDefaultPlayer.Checked) return true;

            if (string.IsNullOrEmpty(this.tbCustomPlayerPath.Text))
            {
                this.tabControl.SelectedTab = this.tpPlay;

                this.btnBrowseCustomPlayerPath.Focus();

                this.NewCore.ShowError(Localization.GetString("ErrorCustomMediaPlayerPathEmpty"));
                return false;
            }

            if (!File.Exists(this.tbCustomPlayerPath.Text))
            {
                this.tabControl.SelectedTab = this.tpPlay;

                this.btnBrowseCustomPlayerPath.Focus();

                string errorMessage = string.Format(Localization.GetString("ErrorCustomMediaPlayerPathNotFound"), this.tbCustomPlayerPath.Text);
                this.NewCore.ShowError(errorMessage);
                return false;
            }

            if (string.IsNullOrEmpty(this.tbCustomPlayerCmdLine.Text))
            {
                this.tabControl.SelectedTab = this.tpPlay;

                this.tbCustomPlayerCmdLine.Focus();

                this.NewCore.ShowError(Localization.GetString("ErrorCustomMediaPlayerCommandLineEmpty"));
                return false;
            }

            if (!this.tbCustomPlayerCmdLine.Text.Contains(Core.M3UPlaylistPlaceholder))
            {
                this.tabControl.SelectedTab = this.tpPlay;

                this.tbCustomPlayerCmdLine.Focus();

                string errorMessage = string.Format(Localization.GetString("ErrorInvalidCustomPlayerCommandLineFormat"), this.tbCustomPlayerCmdLine.Text, Core.M3UPlaylistPlaceholder);
                this.NewCore.ShowError(errorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SelectedIndex is -1 only when no item is chosen. The combo is a DropDownList, so no free
        /// text can be typed.
        /// </summary>
        bool CheckOtherPage()
        {
            if (this.cbLanguage.SelectedIndex == -1)
            {
                this.tabControl.SelectedTab = this.tpOther;

                this.cbLanguage.Focus();

                this.NewCore.ShowError(Localization.GetString("ErrorNoLanguageSelected"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validation stops at the first failing tab. Scanning runs before the remaining options
        /// are stored and saved, so a cancelled or failed scan returns with the dialog still open
        /// and nothing saved.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckMusicSourcePage()) return;
            if (!CheckPlayPage()) return;
            if (!CheckOtherPage()) return;

            if (this.rbtnMusicSourceDirs.Checked)
            {
                this.NewCore.MusicSource = MusicSource.Directories;
            }
            else
            {
                this.NewCore.MusicSource = MusicSource.iTunes;
            }

            this.NewCore.FileExtensions = this.tbFileExtensions.Text;

            if (this.NewCore.MusicSource == MusicSource.iTunes)
            {
                if ((this.shouldScan || this.NewCore.Tracks.Count == 0) && (!ScaniTunes()))
                {
                    return;
                }
            }
            else if (this.NewCore.MusicSource == MusicSource.Directories)
            {
                if (this.shouldScan || this.NewCore.Tracks.Count == 0)
                {
                    if (!ScanDirectories()) return;
                }
            }

            if (this.rbtnUseDefaultPlayer.Checked)
            {
                this.NewCore.PlayerUsage = PlayerUsage.Default;
            }
            else
            {
                this.NewCore.PlayerUsage = PlayerUsage.Custom;
            }

            this.NewCore.CustomPlayerPath = this.tbCustomPlayerPath.Text;
            this.NewCore.CustomPlayerCommandLine = this.tbCustomPlayerCmdLine.Text;

            this.NewCore.Language = (Languages)this.cbLanguage.SelectedIndex;

            this.NewCore.DisplayIconOnMusicChoiceButtons = this.ckbDisplayIconOnMusicChoiceButtons.Checked;

            this.NewCore.SaveOptions();

            // ShowConfirm defaults to No. On Yes the current playlist is written to a temporary
            // M3U file in the app data folder, a new instance is started and this one exits.
            if (OldCore.Language != NewCore.Language &&
                NewCore.ShowConfirm(Localization.GetString("ConfirmRestartAppLanguageChanged"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string tempFilePath = Path.Combine(this.NewCore.GetAppDataPath(), Core.TmpM3UPlaylistFileName);
                this.MainForm.SavePlaylistAsM3U(tempFilePath);

                Process.Start(Application.ExecutablePath);

                Application.Exit();
            }

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        #region Scan directories

        private void btnScanDirectories_Click(object sender, EventArgs e)
        {
            ScanDirectories();
        }

        /// <summary>
        /// The worker starts before the progress form opens modally. The completion handler closes
        /// that form, and this method returns true only when the form's ShowDialog returns OK. When
        /// a scan is already running, this returns false immediately.
        /// </summary>
        bool ScanDirectories()
        {
            if (this.bgwScanDirectories.IsBusy) return false;

            this.bgwScanDirectories.RunWorkerAsync();

            this.progressForm.Text = Localization.GetString("ScanDirectoriesProgress");
            this.progressForm.Message = Localization.GetString("PleaseWaitProgress");
            if (this.progressForm.ShowDialog() != DialogResult.OK) return false;

            return true;
        }

        /// <summary>
        /// Runs on the worker thread. Result starts false so that a scan Core reports as
        /// unsuccessful, including a cancelled one, reaches the completion handler as failure.
        /// </summary>
        private void bgwScanDirectories_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = false;

            if (!this.NewCore.ScanDirectories(new Core.CancelMethodDelegate(ShouldCancelScanDirectories))) return;

            e.Result = true;
        }

        /// <summary>
        /// Core calls this to poll for a cancel request made from the progress form's Cancel
        /// button.
        /// </summary>
        bool ShouldCancelScanDirectories()
        {
            return this.bgwScanDirectories.CancellationPending;
        }

        /// <summary>
        /// Runs back on the UI thread while the progress form is still modal. shouldScan is cleared
        /// only on success, so a cancelled scan is retried when OK is pressed.
        /// </summary>
        private void bgwScanDirectories_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result == null)
            {
                this.progressForm.CloseWithCancelState();
                return;
            }

            bool result = (bool)e.Result;
            if (result)
            {
                this.shouldScan = false;
                this.progressForm.CloseWithOKState();
                return;
            }

            this.progressForm.CloseWithCancelState();
        }

        #endregion

        /// <summary>
        /// Delete removes the selected directories. Ctrl+A selects every row.
        /// </summary>
        private void lvDirs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveSelectedDirsItems();
                return;
            }

            if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem item in this.lvDirs.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Removes each selected path from both the list and NewCore.DirectoryList. It then selects
        /// the row at the highest removed index, clamped to the last row. With 5 rows and rows 1
        /// and 4 removed, index is 4 and 3 rows remain, so row 2 is selected.
        /// </summary>
        private void RemoveSelectedDirsItems()
        {
            if (this.lvDirs.SelectedItems.Count == 0) return;

            int index = 0;

            foreach (ListViewItem selItem in this.lvDirs.SelectedItems)
            {
                if (selItem.Index > index) index = selItem.Index;

                this.NewCore.DirectoryList.Remove(selItem.Text);

                selItem.Remove();
            }

            if (this.lvDirs.Items.Count > 0)
            {
                if (index >= this.lvDirs.Items.Count) index = this.lvDirs.Items.Count - 1;
                this.lvDirs.SelectedItems.Clear();
                this.lvDirs.Items[index].Selected = true;
                this.lvDirs.Items[index].Focused = true;
            }

            UpdateButtons();

            this.shouldScan = true;
        }

        private void lvDirs_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Enables the default-player display or the custom-player fields, whichever matches the
        /// checked radio button.
        /// </summary>
        void UpdatePlayerControls()
        {
            // Default player
            bool enabled = this.rbtnUseDefaultPlayer.Checked;
            this.pbDefaultPlayer.Enabled = enabled;
            this.lblDefaultPlayerName.Enabled = enabled;

            // Custom player
            enabled = this.rbtnUseCustomPlayer.Checked;
            this.lblCustomPlayerPath.Enabled = enabled;
            this.tbCustomPlayerPath.Enabled = enabled;
            this.lblCustomPlayerCmdLine.Enabled = enabled;
            this.tbCustomPlayerCmdLine.Enabled = enabled;
            this.btnBrowseCustomPlayerPath.Enabled = enabled;
            this.lblCustomPlayerCmdLineExample.Enabled = enabled;
        }

        private void rbtnUseDefaultPlayer_Click(object sender, EventArgs e)
        {
            UpdatePlayerControls();
        }

        private void rbtnUseCustomPlayer_Click(object sender, EventArgs e)
        {
            UpdatePlayerControls();
        }

        /// <summary>
        /// Restores the last accepted command line when the box is cleared. NewCore's value changes
        /// only when OK succeeds.
        /// </summary>
        private void tbCustomPlayerCmdLine_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbCustomPlayerCmdLine.Text))
            {
                this.tbCustomPlayerCmdLine.Text = this.NewCore.CustomPlayerCommandLine;
            }
        }

        private void btnBrowseCustomPlayerPath_Click(object sender, EventArgs e)
        {
            if (this.ofdSelectCustomPlayer.ShowDialog() != DialogResult.OK) return;

            this.tbCustomPlayerPath.Text = this.ofdSelectCustomPlayer.FileName;
        }

        /// <summary>
        /// Allows a copy drop only for file-drop data. DragDrop then keeps only the paths that are
        /// existing directories.
        /// </summary>
        private void lvDirs_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Dropped files and paths that do not exist are skipped silently. Duplicates are dropped
        /// inside AddDirectory.
        /// </summary>
        private void lvDirs_DragDrop(object sender, DragEventArgs e)
        {
            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if ((paths == null) || (paths.Length == 0)) return;

            lvDirs.SelectedItems.Clear();

            foreach (string path in paths)
            {
                if (string.IsNullOrEmpty(path)) continue;
                if (!Directory.Exists(path)) continue;

                AddDirectory(path);
            }

            UpdateButtons();
        }

        private void lvDirs_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedDirsItemFolder();
        }

        /// <summary>
        /// Opens only the first selected directory in the shell. Any error, such as a folder that
        /// has been deleted, is ignored so the dialog stays usable.
        /// </summary>
        void OpenSelectedDirsItemFolder()
        {
            if (this.lvDirs.SelectedItems.Count == 0) return;

            string path = this.lvDirs.SelectedItems[0].Text;
            if (string.IsNullOrEmpty(path)) return;

            try
            {
                Core.OpenWithShell(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Directory controls follow the Directories radio button. The Remove and Scan buttons
        /// repeat the conditions from UpdateButtons.
        /// </summary>
        void UpdateMusicSourceControls()
        {
            bool enabled = this.rbtnMusicSourceDirs.Checked;

            this.lblDirsInfo.Enabled = enabled;
            this.lvDirs.Enabled = enabled;
            this.btnAddDir.Enabled = enabled;
            this.btnRemoveDir.Enabled = this.lvDirs.SelectedItems.Count > 0 ? enabled : false;
            this.btnScanDirectories.Enabled = (this.lvDirs.Items.Count > 0) ? enabled : false;

            this.btnScaniTunes.Enabled = rbtnMusicSourceiTunes.Checked;

            this.lblFileExtensions.Enabled = enabled;
            this.tbFileExtensions.Enabled = enabled;
            this.lblFileExtensionsExample.Enabled = enabled;
        }

        /// <summary>
        /// The rescan flag is set whenever the chosen source differs from OldCore. Switching back
        /// does not clear it.
        /// </summary>
        private void rbtnMusicSourceDirs_Click(object sender, EventArgs e)
        {
            UpdateMusicSourceControls();

            if (this.OldCore.MusicSource != MusicSource.Directories)
            {
                this.shouldScan = true;
            }
        }

        private void rbtnMusicSourceiTunes_Click(object sender, EventArgs e)
        {
            UpdateMusicSourceControls();

            if (this.OldCore.MusicSource != MusicSource.iTunes)
            {
                this.shouldScan = true;
            }
        }

        #region Scan iTunes

        private void btnScaniTunes_Click(object sender, EventArgs e)
        {
            ScaniTunes();
        }

        /// <summary>
        /// Uses the same modal pattern as ScanDirectories. It returns true only when the progress
        /// form closes with OK.
        /// </summary>
        bool ScaniTunes()
        {
            if (this.bgwScaniTunes.IsBusy) return false;

            this.bgwScaniTunes.RunWorkerAsync();

            this.progressForm.Text = Localization.GetString("ScaniTunesProgress");
            this.progressForm.Message = Localization.GetString("PleaseWaitProgress");
            if (this.progressForm.ShowDialog() != DialogResult.OK) return false;

            return true;
        }

        /// <summary>
        /// The result object is assigned before scanning, so every early return delivers it to the
        /// completion handler. Result becomes true only when Core reports success and none of the
        /// listed iTunes exceptions occurred. Each caught exception becomes a localized message for
        /// the UI thread to show.
        /// </summary>
        private void bgwScaniTunes_DoWork(object sender, DoWorkEventArgs e)
        {
            AsyncOperationResult scanResult = new AsyncOperationResult();

            e.Result = scanResult;

            try
            {
                if (!this.NewCore.ScaniTunes(new Core.CancelMethodDelegate(ShouldCancelScaniTunes))) return;
            }
            catch (iTunesXmlLibrary.iTunesNotInstalledException)
            {
                scanResult.Message = Localization.GetString("iTunesNotInstalled");
                return;
            }
            catch (iTunesXmlLibrary.iTunesPrefsNotFoundException iTunesPrefsNotFoundException)
            {
                scanResult.Message = string.Format(Localization.GetString("iTunesPrefsNotFound"), iTunesPrefsNotFoundException.FileName);
                return;
            }
            catch (iTunesXmlLibrary.iTunesXmlLibraryLocationNotFound)
            {
                scanResult.Message = Localization.GetString("iTunesXmlLibraryLocationNotFound");
                return;
            }
            catch (iTunesXmlLibrary.iTunesXmlLibraryNotFoundException iTunesXmlLibraryNotFoundException)
            {
                scanResult.Message = string.Format(Localization.GetString("iTunesXmlLibraryNotFound"), iTunesXmlLibraryNotFoundException.FileName);
                return;
            }
            catch (iTunesXmlLibrary.SubStringNotFoundException subStringNotFoundException)
            {
                scanResult.Message = string.Format(Localization.GetString("SubStringNotFound"), subStringNotFoundException.SubString, subStringNotFoundException.DataString);
                return;
            }

            scanResult.Result = true;
        }

        bool ShouldCancelScaniTunes()
        {
            return this.bgwScaniTunes.CancellationPending;
        }

        /// <summary>
        /// On failure the progress form is closed first, and only then is any message shown, so the
        /// error box does not appear while the progress dialog is still modal.
        /// </summary>
        private void bgwScaniTunes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result == null)
            {
                this.progressForm.CloseWithCancelState();
                return;
            }

            AsyncOperationResult result = (AsyncOperationResult)e.Result;
            if (result.Result)
            {
                this.shouldScan = false;
                this.progressForm.CloseWithOKState();
                return;
            }

            this.progressForm.CloseWithCancelState();

            if (!string.IsNullOrEmpty(result.Message))
            {
                this.NewCore.ShowError(result.Message);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// progressForm is disposed here alongside components because it was created in the
        /// constructor rather than registered with components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                this.progressForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs and wires every handler used above. The designer's default radio
        /// choices, Directories and Default player, are overwritten in Load from NewCore. The
        /// custom path box is read-only, so it can be set only through the Browse dialog. Enter
        /// triggers OK, and Escape triggers Cancel with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpMusicSource = new System.Windows.Forms.TabPage();
            this.btnScaniTunes = new System.Windows.Forms.Button();
            this.rbtnMusicSourceiTunes = new System.Windows.Forms.RadioButton();
            this.rbtnMusicSourceDirs = new System.Windows.Forms.RadioButton();
            this.btnScanDirectories = new System.Windows.Forms.Button();
            this.lblFileExtensionsExample = new System.Windows.Forms.Label();
            this.tbFileExtensions = new System.Windows.Forms.TextBox();
            this.lblFileExtensions = new System.Windows.Forms.Label();
            this.lblDirsInfo = new System.Windows.Forms.Label();
            this.lvDirs = new System.Windows.Forms.ListView();
            this.chDirsPath = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnRemoveDir = new System.Windows.Forms.Button();
            this.btnAddDir = new System.Windows.Forms.Button();
            this.tpPlay = new System.Windows.Forms.TabPage();
            this.lblCustomPlayerCmdLineExample = new System.Windows.Forms.Label();
            this.lblDefaultPlayerName = new System.Windows.Forms.Label();
            this.tbCustomPlayerCmdLine = new System.Windows.Forms.TextBox();
            this.lblCustomPlayerCmdLine = new System.Windows.Forms.Label();
            this.btnBrowseCustomPlayerPath = new System.Windows.Forms.Button();
            this.tbCustomPlayerPath = new System.Windows.Forms.TextBox();
            this.lblCustomPlayerPath = new System.Windows.Forms.Label();
            this.rbtnUseCustomPlayer = new System.Windows.Forms.RadioButton();
            this.rbtnUseDefaultPlayer = new System.Windows.Forms.RadioButton();
            this.pbDefaultPlayer = new System.Windows.Forms.PictureBox();
            this.tpOther = new System.Windows.Forms.TabPage();
            this.ckbDisplayIconOnMusicChoiceButtons = new System.Windows.Forms.CheckBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.bgwScanDirectories = new System.ComponentModel.BackgroundWorker();
            this.ofdSelectCustomPlayer = new System.Windows.Forms.OpenFileDialog();
            this.bgwScaniTunes = new System.ComponentModel.BackgroundWorker();
            this.tabControl.SuspendLayout();
            this.tpMusicSource.SuspendLayout();
            this.tpPlay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDefaultPlayer)).BeginInit();
            this.tpOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tpMusicSource);
            this.tabControl.Controls.Add(this.tpPlay);
            this.tabControl.Controls.Add(this.tpOther);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tpMusicSource
            // 
            this.tpMusicSource.Controls.Add(this.btnScaniTunes);
            this.tpMusicSource.Controls.Add(this.rbtnMusicSourceiTunes);
            this.tpMusicSource.Controls.Add(this.rbtnMusicSourceDirs);
            this.tpMusicSource.Controls.Add(this.btnScanDirectories);
            this.tpMusicSource.Controls.Add(this.lblFileExtensionsExample);
            this.tpMusicSource.Controls.Add(this.tbFileExtensions);
            this.tpMusicSource.Controls.Add(this.lblFileExtensions);
            this.tpMusicSource.Controls.Add(this.lblDirsInfo);
            this.tpMusicSource.Controls.Add(this.lvDirs);
            this.tpMusicSource.Controls.Add(this.btnRemoveDir);
            this.tpMusicSource.Controls.Add(this.btnAddDir);
            resources.ApplyResources(this.tpMusicSource, "tpMusicSource");
            this.tpMusicSource.Name = "tpMusicSource";
            this.tpMusicSource.UseVisualStyleBackColor = true;
            // 
            // btnScaniTunes
            // 
            resources.ApplyResources(this.btnScaniTunes, "btnScaniTunes");
            this.btnScaniTunes.Name = "btnScaniTunes";
            this.btnScaniTunes.UseVisualStyleBackColor = true;
            this.btnScaniTunes.Click += new System.EventHandler(this.btnScaniTunes_Click);
            // 
            // rbtnMusicSourceiTunes
            // 
            resources.ApplyResources(this.rbtnMusicSourceiTunes, "rbtnMusicSourceiTunes");
            this.rbtnMusicSourceiTunes.Name = "rbtnMusicSourceiTunes";
            this.rbtnMusicSourceiTunes.UseVisualStyleBackColor = true;
            this.rbtnMusicSourceiTunes.Click += new System.EventHandler(this.rbtnMusicSourceiTunes_Click);
            // 
            // rbtnMusicSourceDirs
            // 
            resources.ApplyResources(this.rbtnMusicSourceDirs, "rbtnMusicSourceDirs");
            this.rbtnMusicSourceDirs.Checked = true;
            this.rbtnMusicSourceDirs.Name = "rbtnMusicSourceDirs";
            this.rbtnMusicSourceDirs.TabStop = true;
            this.rbtnMusicSourceDirs.UseVisualStyleBackColor = true;
            this.rbtnMusicSourceDirs.Click += new System.EventHandler(this.rbtnMusicSourceDirs_Click);
            // 
            // btnScanDirectories
            // 
            resources.ApplyResources(this.btnScanDirectories, "btnScanDirectories");
            this.btnScanDirectories.Name = "btnScanDirectories";
            this.btnScanDirectories.UseVisualStyleBackColor = true;
            this.btnScanDirectories.Click += new System.EventHandler(this.btnScanDirectories_Click);
            // 
            // lblFileExtensionsExample
            // 
            resources.ApplyResources(this.lblFileExtensionsExample, "lblFileExtensionsExample");
            this.lblFileExtensionsExample.Name = "lblFileExtensionsExample";
            // 
            // tbFileExtensions
            // 
            resources.ApplyResources(this.tbFileExtensions, "tbFileExtensions");
            this.tbFileExtensions.Name = "tbFileExtensions";
            this.tbFileExtensions.Leave += new System.EventHandler(this.tbFileExtensions_Leave);
            // 
            // lblFileExtensions
            // 
            resources.ApplyResources(this.lblFileExtensions, "lblFileExtensions");
            this.lblFileExtensions.Name = "lblFileExtensions";
            // 
            // lblDirsInfo
            // 
            resources.ApplyResources(this.lblDirsInfo, "lblDirsInfo");
            this.lblDirsInfo.Name = "lblDirsInfo";
            // 
            // lvDirs
            // 
            this.lvDirs.AllowDrop = true;
            resources.ApplyResources(this.lvDirs, "lvDirs");
            this.lvDirs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDirsPath});
            this.lvDirs.FullRowSelect = true;
            this.lvDirs.HideSelection = false;
            this.lvDirs.Name = "lvDirs";
            this.lvDirs.SmallImageList = this.imageList;
            this.lvDirs.UseCompatibleStateImageBehavior = false;
            this.lvDirs.View = System.Windows.Forms.View.Details;
            this.lvDirs.SelectedIndexChanged += new System.EventHandler(this.lvDirs_SelectedIndexChanged);
            this.lvDirs.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvDirs_DragDrop);
            this.lvDirs.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvDirs_DragEnter);
            this.lvDirs.DoubleClick += new System.EventHandler(this.lvDirs_DoubleClick);
            this.lvDirs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvDirs_KeyDown);
            // 
            // chDirsPath
            // 
            resources.ApplyResources(this.chDirsPath, "chDirsPath");
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnRemoveDir
            // 
            resources.ApplyResources(this.btnRemoveDir, "btnRemoveDir");
            this.btnRemoveDir.Name = "btnRemoveDir";
            this.btnRemoveDir.UseVisualStyleBackColor = true;
            this.btnRemoveDir.Click += new System.EventHandler(this.btnRemoveDir_Click);
            // 
            // btnAddDir
            // 
            resources.ApplyResources(this.btnAddDir, "btnAddDir");
            this.btnAddDir.Name = "btnAddDir";
            this.btnAddDir.UseVisualStyleBackColor = true;
            this.btnAddDir.Click += new System.EventHandler(this.btnAddDir_Click);
            // 
            // tpPlay
            // 
            this.tpPlay.Controls.Add(this.lblCustomPlayerCmdLineExample);
            this.tpPlay.Controls.Add(this.lblDefaultPlayerName);
            this.tpPlay.Controls.Add(this.tbCustomPlayerCmdLine);
            this.tpPlay.Controls.Add(this.lblCustomPlayerCmdLine);
            this.tpPlay.Controls.Add(this.btnBrowseCustomPlayerPath);
            this.tpPlay.Controls.Add(this.tbCustomPlayerPath);
            this.tpPlay.Controls.Add(this.lblCustomPlayerPath);
            this.tpPlay.Controls.Add(this.rbtnUseCustomPlayer);
            this.tpPlay.Controls.Add(this.rbtnUseDefaultPlayer);
            this.tpPlay.Controls.Add(this.pbDefaultPlayer);
            resources.ApplyResources(this.tpPlay, "tpPlay");
            this.tpPlay.Name = "tpPlay";
            this.tpPlay.UseVisualStyleBackColor = true;
            // 
            // lblCustomPlayerCmdLineExample
            // 
            resources.ApplyResources(this.lblCustomPlayerCmdLineExample, "lblCustomPlayerCmdLineExample");
            this.lblCustomPlayerCmdLineExample.Name = "lblCustomPlayerCmdLineExample";
            // 
            // lblDefaultPlayerName
            // 
            resources.ApplyResources(this.lblDefaultPlayerName, "lblDefaultPlayerName");
            this.lblDefaultPlayerName.Name = "lblDefaultPlayerName";
            // 
            // tbCustomPlayerCmdLine
            // 
            resources.ApplyResources(this.tbCustomPlayerCmdLine, "tbCustomPlayerCmdLine");
            this.tbCustomPlayerCmdLine.Name = "tbCustomPlayerCmdLine";
            this.tbCustomPlayerCmdLine.Leave += new System.EventHandler(this.tbCustomPlayerCmdLine_Leave);
            // 
            // lblCustomPlayerCmdLine
            // 
            resources.ApplyResources(this.lblCustomPlayerCmdLine, "lblCustomPlayerCmdLine");
            this.lblCustomPlayerCmdLine.Name = "lblCustomPlayerCmdLine";
            // 
            // btnBrowseCustomPlayerPath
            // 
            resources.ApplyResources(this.btnBrowseCustomPlayerPath, "btnBrowseCustomPlayerPath");
            this.btnBrowseCustomPlayerPath.Name = "btnBrowseCustomPlayerPath";
            this.btnBrowseCustomPlayerPath.UseVisualStyleBackColor = true;
            this.btnBrowseCustomPlayerPath.Click += new System.EventHandler(this.btnBrowseCustomPlayerPath_Click);
            // 
            // tbCustomPlayerPath
            // 
            resources.ApplyResources(this.tbCustomPlayerPath, "tbCustomPlayerPath");
            this.tbCustomPlayerPath.Name = "tbCustomPlayerPath";
            this.tbCustomPlayerPath.ReadOnly = true;
            // 
            // lblCustomPlayerPath
            // 
            resources.ApplyResources(this.lblCustomPlayerPath, "lblCustomPlayerPath");
            this.lblCustomPlayerPath.Name = "lblCustomPlayerPath";
            // 
            // rbtnUseCustomPlayer
            // 
            resources.ApplyResources(this.rbtnUseCustomPlayer, "rbtnUseCustomPlayer");
            this.rbtnUseCustomPlayer.Name = "rbtnUseCustomPlayer";
            this.rbtnUseCustomPlayer.UseVisualStyleBackColor = true;
            this.rbtnUseCustomPlayer.Click += new System.EventHandler(this.rbtnUseCustomPlayer_Click);
            // 
            // rbtnUseDefaultPlayer
            // 
            resources.ApplyResources(this.rbtnUseDefaultPlayer, "rbtnUseDefaultPlayer");
            this.rbtnUseDefaultPlayer.Checked = true;
            this.rbtnUseDefaultPlayer.Name = "rbtnUseDefaultPlayer";
            this.rbtnUseDefaultPlayer.TabStop = true;
            this.rbtnUseDefaultPlayer.UseVisualStyleBackColor = true;
            this.rbtnUseDefaultPlayer.Click += new System.EventHandler(this.rbtnUseDefaultPlayer_Click);
            // 
            // pbDefaultPlayer
            // 
            this.pbDefaultPlayer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pbDefaultPlayer, "pbDefaultPlayer");
            this.pbDefaultPlayer.Name = "pbDefaultPlayer";
            this.pbDefaultPlayer.TabStop = false;
            // 
            // tpOther
            // 
            this.tpOther.Controls.Add(this.ckbDisplayIconOnMusicChoiceButtons);
            this.tpOther.Controls.Add(this.cbLanguage);
            this.tpOther.Controls.Add(this.lblLanguage);
            resources.ApplyResources(this.tpOther, "tpOther");
            this.tpOther.Name = "tpOther";
            this.tpOther.UseVisualStyleBackColor = true;
            // 
            // ckbDisplayIconOnMusicChoiceButtons
            // 
            resources.ApplyResources(this.ckbDisplayIconOnMusicChoiceButtons, "ckbDisplayIconOnMusicChoiceButtons");
            this.ckbDisplayIconOnMusicChoiceButtons.Checked = true;
            this.ckbDisplayIconOnMusicChoiceButtons.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDisplayIconOnMusicChoiceButtons.Name = "ckbDisplayIconOnMusicChoiceButtons";
            this.ckbDisplayIconOnMusicChoiceButtons.UseVisualStyleBackColor = true;
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            resources.GetString("cbLanguage.Items"),
            resources.GetString("cbLanguage.Items1"),
            resources.GetString("cbLanguage.Items2")});
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.Name = "cbLanguage";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bgwScanDirectories
            // 
            this.bgwScanDirectories.WorkerSupportsCancellation = true;
            this.bgwScanDirectories.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwScanDirectories_DoWork);
            this.bgwScanDirectories.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwScanDirectories_RunWorkerCompleted);
            // 
            // ofdSelectCustomPlayer
            // 
            resources.ApplyResources(this.ofdSelectCustomPlayer, "ofdSelectCustomPlayer");
            // 
            // bgwScaniTunes
            // 
            this.bgwScaniTunes.WorkerSupportsCancellation = true;
            this.bgwScaniTunes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwScaniTunes_DoWork);
            this.bgwScaniTunes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwScaniTunes_RunWorkerCompleted);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl);
            this.Name = "OptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tpMusicSource.ResumeLayout(false);
            this.tpMusicSource.PerformLayout();
            this.tpPlay.ResumeLayout(false);
            this.tpPlay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDefaultPlayer)).EndInit();
            this.tpOther.ResumeLayout(false);
            this.tpOther.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
