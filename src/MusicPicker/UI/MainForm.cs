/*
 * Runs the main playlist window, a list view of track items that the user fills, reorders, saves
 * and plays. Tracks arrive from the pick dialog, from playlist files, or from files and folders
 * dropped onto the list. Each one becomes a list item holding a music file. Every change to the
 * list or its selection is followed by calls that refresh the enabled state of buttons and menu
 * items and the count and time labels in the status strip. Playing writes the list to a fixed
 * playlist file in the app data folder, then hands that file to the shell or to a custom player.
 * All work goes through the current core object, which the options dialog can replace.
 */
namespace MusicPicker.UI
{
    #region using

    using MusicPicker.Logic;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    #endregion using

    #region class MainForm

    internal partial class MainForm : Form
    {
        #region Fields

        /// <summary>
        /// Shared settings and services object; ShowOptions swaps in a new instance when the
        /// options dialog is confirmed, so later calls always read whichever core was set last.
        /// </summary>
        private Core core;

        #endregion Fields

        #region Public Constructors

        /// <summary>
        /// Controls must exist before the dialogs and icon are configured, so InitializeComponent
        /// runs first. The localized filter and the core's playlist file name then override the
        /// designer's default file names.
        /// </summary>
        public MainForm(Core core)
        {
            this.InitializeComponent();
            this.core = core;

            this.ofdPlaylist.Filter = Localization.GetString("FilterM3uFiles");
            this.ofdPlaylist.FileName = Core.M3UPlaylistFileName;
            this.sfdPlaylist.Filter = Localization.GetString("FilterM3uFiles");
            this.sfdPlaylist.FileName = Core.M3UPlaylistFileName;

            this.Icon = Properties.Resources.Mp_Logo;

            this.UpdateTitle();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The title is a fixed program name followed by a localized suffix; it is rebuilt from the
        /// resource string each time this is called.
        /// </summary>
        public void UpdateTitle()
        {
            this.Text = string.Format("Music Picker - {0}", Localization.GetString("TitleFullVersion"));
        }

        #endregion Public Methods

        #region Private Methods

        #region Core handling

        /// <summary>
        /// On load, a leftover temporary playlist in the app data folder, if present, is loaded
        /// into the list and then deleted, so it is consumed only once. A failed delete is reported
        /// but keeps the loaded tracks. The finally block refreshes buttons and totals even when
        /// opening the file throws, though the exception still propagates.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                string tempM3UFileLocation = Path.Combine(this.core.GetAppDataPath(), Core.TmpM3UPlaylistFileName);
                if (File.Exists(tempM3UFileLocation))
                {
                    this.OpenPlaylist(tempM3UFileLocation);
                    try
                    {
                        File.Delete(tempM3UFileLocation);
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format(Localization.GetString("ErrorDeleteFile"), tempM3UFileLocation, ex.Message);
                        this.core.ShowError(message);
                    }
                }
            }
            finally
            {
                this.UpdateButtons();
                this.UpdateTotalTrackCount();
            }
        }

        #endregion Core handling

        #region Playlist management

        #region Add

        /// <summary>
        /// The choice is copied out of the dialog before it is disposed. Clearing the selection
        /// first means only the newly picked tracks end up selected, because each added item
        /// selects itself. Tracks whose files no longer exist are reported one by one (silent is
        /// false) and skipped.
        /// </summary>
        private void PickMusic()
        {
            List<MusicFile> choice;

            using (ChoiceForm dlg = new ChoiceForm(this.core))
            {
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }

                choice = dlg.Tracks;
            }

            this.lvPlaylist.BeginUpdate();
            try
            {
                this.lvPlaylist.SelectedItems.Clear();
                this.AddTracksToPlaylist(choice, false);
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
            this.UpdateButtons();
            this.UpdateTotalTrackCount();
        }

        /// <summary>
        /// Builds one search pattern per configured extension, such as "*.mp3", and collects the
        /// matches in extension order, so files are grouped by extension rather than sorted
        /// overall.
        /// </summary>
        private void AddDirectoryToPlaylist(string path, bool includeSubDirs, bool silent)
        {
            string[] extensions = this.core.FileExtensionsAsArray;
            List<string> fileList = new List<string>();
            foreach (string extension in extensions)
            {
                string searchPattern = string.Format("*.{0}", extension);
                // A missing directory aborts the whole call before anything is added; the error is
                // shown only when not silent, which is how drag and drop suppresses it.
                if (!Directory.Exists(path))
                {
                    if (!silent)
                    {
                        string message = string.Format(Localization.GetString("ErrorPathNotFound"), path, Localization.GetString("InfoDirectoriesOptionsGuiPath"));
                        this.core.ShowError(message);
                    }
                    return;
                }

                // includeSubDirs selects between a recursive search and the top folder only; drag
                // and drop always passes true.
                SearchOption searchOption;
                if (includeSubDirs)
                {
                    searchOption = SearchOption.AllDirectories;
                }
                else
                {
                    searchOption = SearchOption.TopDirectoryOnly;
                }
                string[] files = Directory.GetFiles(path, searchPattern, searchOption);
                if (files != null && files.Length > 0)
                {
                    fileList.AddRange(files);
                }
            }

            this.lvPlaylist.BeginUpdate();
            try
            {
                foreach (string s in fileList)
                {
                    // Every collected file is added and selected. Unlike AddTracksToPlaylist there
                    // is no existence check, because the paths come straight from the directory
                    // listing.
                    MusicFile musicFile = new MusicFile(s);
                    TrackListViewItem item = new TrackListViewItem(musicFile);
                    this.lvPlaylist.Items.Add(item);
                    if (null != item)
                    {
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the given tracks in order and selects each one. Missing files are skipped with a
        /// continue, so one bad path does not stop the rest; an error is shown per missing file
        /// unless silent.
        /// </summary>
        private void AddTracksToPlaylist(List<MusicFile> tracks, bool silent)
        {
            this.lvPlaylist.BeginUpdate();
            try
            {
                foreach (MusicFile file in tracks)
                {
                    if (!File.Exists(file.FileLocation))
                    {
                        if (!silent)
                        {
                            string message = string.Format(Localization.GetString("ErrorFileNotFound"), file.FileLocation, Localization.GetString("InfoDirectoriesOptionsGuiPath"));
                            this.core.ShowError(message);
                        }
                        continue;
                    }

                    TrackListViewItem item = new TrackListViewItem(file);
                    this.lvPlaylist.Items.Add(item);
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        /// <summary>
        /// Adds one file if it exists on disk; otherwise it reports an error unless silent and
        /// returns without adding anything. Used for single files dropped onto the list.
        /// </summary>
        private void AddFileToPlaylist(string filePath, bool silent)
        {
            if (!File.Exists(filePath))
            {
                if (!silent)
                {
                    string message = string.Format(Localization.GetString("ErrorFileNotFound"), filePath, Localization.GetString("InfoDirectoriesOptionsGuiPath"));
                    this.core.ShowError(message);
                }
                return;
            }
            MusicFile musicFile = new MusicFile(filePath);
            TrackListViewItem item = new TrackListViewItem(musicFile);
            this.lvPlaylist.Items.Add(item);
            if (null != item)
            {
                item.Selected = true;
                item.Focused = true;
            }
        }

        #endregion Add

        #region Remove

        /// <summary>
        /// Removes every selected item and then selects one survivor near the removed block. index
        /// ends up as the highest index seen while removing. Example: with 5 items and rows 1 and 3
        /// selected, index becomes 3; after removal 3 items remain, so index is clamped to 2 and
        /// the last item is selected.
        /// </summary>
        private void RemoveSelectedPlaylistItems()
        {
            if (this.lvPlaylist.SelectedItems.Count == 0)
            {
                return;
            }

            int index = 0;
            this.lvPlaylist.BeginUpdate();
            try
            {
                foreach (TrackListViewItem item in this.lvPlaylist.SelectedItems)
                {
                    if (item.Index > index)
                    {
                        index = item.Index;
                    }

                    item.Remove();
                }

                // When nothing remains, no item is selected and only the buttons and totals are
                // refreshed.
                if (this.lvPlaylist.Items.Count > 0)
                {
                    if (index >= this.lvPlaylist.Items.Count)
                    {
                        index = this.lvPlaylist.Items.Count - 1;
                    }
                    this.lvPlaylist.SelectedItems.Clear();
                    this.lvPlaylist.Items[index].Selected = true;
                    this.lvPlaylist.Items[index].Focused = true;
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }

            this.UpdateButtons();
            this.UpdateTotalTrackCount();
        }

        #endregion Remove

        #region Play

        /// <summary>
        /// The list is written to a fixed file in the app data folder before launching, so the
        /// player always reads the current order. With the default setting the shell opens that
        /// file through its file association; otherwise the custom player runs with the placeholder
        /// in its command line replaced by the playlist path.
        /// </summary>
        private void PlayPlaylist()
        {
            string playlistPath = Path.Combine(this.core.GetAppDataPath(), Core.M3UPlaylistFileName);
            this.SavePlaylistAsM3U(playlistPath);

            using (Process process = new Process())
            {
                if (this.core.PlayerUsage == PlayerUsage.Default)
                {
                    Core.OpenWithShell(playlistPath);
                }
                else
                {
                    // If the custom player settings fail the check, nothing is launched, but the
                    // playlist file has already been written.
                    if (!this.core.CheckCustomPlayerValuesAndShowErrorIfNeeded())
                    {
                        return;
                    }

                    process.StartInfo.FileName = this.core.CustomPlayerPath;
                    process.StartInfo.Arguments = this.core.CustomPlayerCommandLine.Replace(Core.M3UPlaylistPlaceholder, playlistPath);
                    process.Start();
                }
            }
        }

        #endregion Play

        #region Real Logic

        /// <summary>
        /// Writes one file location per line, in list order, with the system default encoding;
        /// OpenPlaylist reads with the same encoding, so saved files load back unchanged. An empty
        /// list returns early and leaves any existing file at that path untouched.
        /// </summary>
        internal void SavePlaylistAsM3U(string fileName)
        {
            if (this.lvPlaylist.Items.Count == 0)
            {
                return;
            }

            using (StreamWriter writer = new StreamWriter(fileName, false, System.Text.Encoding.Default))
            {
                foreach (TrackListViewItem item in this.lvPlaylist.Items)
                {
                    writer.WriteLine(item.Track.FileLocation);
                }
            }
        }

        #endregion Real Logic

        #endregion Playlist management

        #region UI Stuff

        #region Button/menu handling

        /// <summary>
        /// Sets every action's enabled state from the current item and selection counts. Open,
        /// Options and Pick are always enabled. Remove and Invert need at least one selected item,
        /// Reverse needs two, Shuffle needs three, Play and Save need any items, and Select All
        /// needs at least one unselected item.
        /// </summary>
        private void UpdateButtons()
        {
            this.tsmiOpen.Enabled = true;
            this.tsmiSaveAs.Enabled = this.lvPlaylist.Items.Count > 0;
            this.tsmiOptions.Enabled = true;
            this.tsbPickMusic.Enabled = true;
            this.tsmiPickMusic.Enabled = true;
            this.tsmiRemoveFile.Enabled = this.lvPlaylist.SelectedItems.Count > 0;
            this.tsbRemoveFile.Enabled = this.lvPlaylist.SelectedItems.Count > 0;
            this.tsmiShufflePlaylist.Enabled = this.lvPlaylist.SelectedItems.Count > 2;
            this.tsbShufflePlaylist.Enabled = this.lvPlaylist.SelectedItems.Count > 2;
            this.tsmiReversePlaylist.Enabled = this.lvPlaylist.SelectedItems.Count > 1;
            this.tsbReversePlaylist.Enabled = this.lvPlaylist.SelectedItems.Count > 1;
            this.tsmiPlayPlaylist.Enabled = this.lvPlaylist.Items.Count > 0;
            this.tsbPlayPlaylist.Enabled = this.lvPlaylist.Items.Count > 0;
            this.tsmiSelectAll.Enabled = (this.lvPlaylist.Items.Count - this.lvPlaylist.SelectedItems.Count) > 0;
            this.tsmiInvertSelection.Enabled = this.lvPlaylist.SelectedItems.Count > 0;
        }

        #endregion Button/menu handling

        #region Playlist handling

        /// <summary>
        /// Fires for each selection change, including those made in code while items are added, so
        /// buttons and selected totals track every change.
        /// </summary>
        private void lvPlaylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
            this.UpdateSelectedTrackCount();
        }

        /// <summary>
        /// Shuffles only the selected rows. Tracks are swapped between selected items, so each row
        /// keeps its position while its content moves. For each i, j is drawn from i up to count
        /// minus one, since Random.Next excludes its upper bound, and the tracks at i and j are
        /// swapped. This is the forward Fisher–Yates shuffle.
        /// </summary>
        private void ShuffleSelectedPlaylistItems()
        {
            if (this.lvPlaylist.SelectedItems.Count == 0)
            {
                return;
            }

            this.lvPlaylist.BeginUpdate();
            try
            {
                for (int i = 0; i < this.lvPlaylist.SelectedItems.Count; i++)
                {
                    int j = this.core.Random.Next(i, this.lvPlaylist.SelectedItems.Count);

                    TrackListViewItem item = (TrackListViewItem)this.lvPlaylist.SelectedItems[i];
                    TrackListViewItem item2 = (TrackListViewItem)this.lvPlaylist.SelectedItems[j];

                    MusicFile musicFile = item.Track;
                    item.SetTrack(item2.Track);
                    item2.SetTrack(musicFile);
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        /// <summary>
        /// Tracks are copied into a list first because the assignments below overwrite the items'
        /// tracks. Example: selected rows 1, 3 and 4 holding X, Y, Z end up holding Z, Y, X, while
        /// unselected rows stay put.
        /// </summary>
        private void ReverseSelectedPlaylistItems()
        {
            if (this.lvPlaylist.SelectedItems.Count == 0)
            {
                return;
            }

            List<MusicFile> tracks = new List<MusicFile>(this.lvPlaylist.SelectedItems.Count);
            foreach (TrackListViewItem item in this.lvPlaylist.SelectedItems)
            {
                tracks.Add(item.Track);
            }
            tracks.Reverse();

            this.lvPlaylist.BeginUpdate();
            try
            {
                for (int j = 0; j < this.lvPlaylist.SelectedItems.Count; j++)
                {
                    TrackListViewItem item = (TrackListViewItem)this.lvPlaylist.SelectedItems[j];
                    item.SetTrack(tracks[j]);
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        #endregion Playlist handling

        #region Open / Save playlist

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            this.OpenPlaylist();
        }

        /// <summary>
        /// Loaded tracks are appended to the existing list, not put in its place. The selection is
        /// cleared first so that only the loaded items stay selected.
        /// </summary>
        private void OpenPlaylist()
        {
            if (DialogResult.OK != this.ofdPlaylist.ShowDialog())
            {
                return;
            }
            this.lvPlaylist.SelectedItems.Clear();
            this.OpenPlaylist(this.ofdPlaylist.FileName);
            this.UpdateTotalTrackCount();
        }

        /// <summary>
        /// Blank lines and lines starting with "#" (M3U directives) are skipped. A line counts as
        /// absolute when it holds a drive path ":\", starts with a UNC prefix, or holds a URL
        /// scheme "://". Any other line is resolved against the playlist's own folder: for
        /// C:\Music\list.m3u, the line Rock\a.mp3 becomes C:\Music\Rock\a.mp3. Paths are not
        /// checked for existence here.
        /// </summary>
        private void OpenPlaylist(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName, System.Text.Encoding.Default);
            if (null == lines || lines.Length == 0)
            {
                return;
            }

            string dir = Path.GetDirectoryName(fileName);
            this.lvPlaylist.BeginUpdate();
            try
            {
                foreach (string location in lines)
                {
                    if (location.Trim().Length == 0 || location.StartsWith("#"))
                    {
                        continue;
                    }
                    string fullFilePath;
                    if (location.Contains(":\\") || location.StartsWith("\\\\") || location.Contains("://"))
                    {
                        fullFilePath = location;
                    }
                    else
                    {
                        fullFilePath = Path.Combine(dir, location);
                    }

                    MusicFile musicFile = new MusicFile(fullFilePath);
                    TrackListViewItem item = new TrackListViewItem(musicFile);
                    this.lvPlaylist.Items.Add(item);
                    if (null != item)
                    {
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            this.SavePlaylistAs();
        }

        /// <summary>
        /// Cancelling the dialog writes nothing. An empty list also writes nothing, because
        /// SavePlaylistAsM3U returns early.
        /// </summary>
        private void SavePlaylistAs()
        {
            if (DialogResult.OK != this.sfdPlaylist.ShowDialog())
            {
                return;
            }

            this.SavePlaylistAsM3U(this.sfdPlaylist.FileName);
        }

        #endregion Open / Save playlist

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Options handling

        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            this.ShowOptions();
        }

        /// <summary>
        /// Only OK replaces the core with the dialog's NewCore. The form passes itself to the
        /// dialog together with the current core.
        /// </summary>
        private void ShowOptions()
        {
            using (OptionsForm optionsDialog = new OptionsForm(this.core, this))
            {
                if (DialogResult.OK != optionsDialog.ShowDialog())
                {
                    return;
                }

                this.core = optionsDialog.NewCore;
            }
        }

        #endregion Options handling

        #region Toolstrip handling

        private void tsbPlayPlaylist_Click(object sender, EventArgs e)
        {
            this.PlayPlaylist();
        }

        private void tsbPickMusic_Click(object sender, EventArgs e)
        {
            this.PickMusic();
        }

        private void tsbRemoveFile_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedPlaylistItems();
        }

        #endregion Toolstrip handling

        /// <summary>
        /// Delete removes the selection; Ctrl+A selects all items. Other keys are left to the list
        /// view's default handling.
        /// </summary>
        private void lvPlaylist_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                this.RemoveSelectedPlaylistItems();
                return;
            }

            if (Keys.A == e.KeyCode && e.Control)
            {
                this.SelectAllPlaylistItems();
            }
        }

        /// <summary>
        /// Each item is selected one at a time, so the selection event fires per item. BeginUpdate
        /// keeps the list from repainting until the loop ends.
        /// </summary>
        private void SelectAllPlaylistItems()
        {
            this.lvPlaylist.BeginUpdate();
            try
            {
                foreach (TrackListViewItem item in this.lvPlaylist.Items)
                {
                    item.Selected = true;
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            using (AboutForm about = new AboutForm(this.core))
            {
                about.ShowDialog();
            }
        }

        #region ContextMenuStrip handling

        private void tsmiPickMusic_Click(object sender, EventArgs e)
        {
            this.PickMusic();
        }

        private void tsmiRemoveFile_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedPlaylistItems();
        }

        private void tsmiShufflePlaylist_Click(object sender, EventArgs e)
        {
            this.ShuffleSelectedPlaylistItems();
        }

        private void tsmiReversePlaylist_Click(object sender, EventArgs e)
        {
            this.ReverseSelectedPlaylistItems();
        }

        #endregion ContextMenuStrip handling

        private void tsbShufflePlaylist_Click(object sender, EventArgs e)
        {
            this.ShuffleSelectedPlaylistItems();
        }

        private void tsbReversePlaylist_Click(object sender, EventArgs e)
        {
            this.ReverseSelectedPlaylistItems();
        }

        /// <summary>
        /// When no music directories are configured yet, the options dialog opens as soon as the
        /// window first appears.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (this.core.DirectoryList.Count == 0)
            {
                this.ShowOptions();
            }
        }

        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            this.SelectAllPlaylistItems();
        }

        /// <summary>
        /// Files from outside the program are accepted as a copy. The list's own selected-item
        /// collection, started in lvPlaylist_ItemDrag, is accepted as a move. Anything else is
        /// refused.
        /// </summary>
        private void lvPlaylist_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                e.Effect = DragDropEffects.Move;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Dropped paths are handled by kind. Folders are added recursively and silently. Files
        /// ending in ".m3u" (any case) are loaded as playlists. Any other existing file is added as
        /// a track without an extension check. Nonexistent paths and empty entries are ignored.
        /// </summary>
        private void lvPlaylist_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (null == filenames || filenames.Length == 0)
                {
                    return;
                }

                this.lvPlaylist.BeginUpdate();
                try
                {
                    this.lvPlaylist.SelectedItems.Clear();
                    foreach (string s in filenames)
                    {
                        if (string.IsNullOrEmpty(s))
                        {
                            continue;
                        }

                        if (Directory.Exists(s))
                        {
                            this.AddDirectoryToPlaylist(s, true, true);
                        }
                        else if (File.Exists(s))
                        {
                            string ext = Path.GetExtension(s);
                            if (!string.IsNullOrEmpty(ext) && ext.Equals(".m3u", StringComparison.OrdinalIgnoreCase))
                            {
                                this.OpenPlaylist(s);
                            }
                            else
                            {
                                this.AddFileToPlaylist(s, true);
                            }
                        }
                    }
                }
                finally
                {
                    this.lvPlaylist.EndUpdate();
                }
                this.UpdateButtons();
                this.UpdateTotalTrackCount();
                return;
            }

            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                ListView.SelectedListViewItemCollection selectedItems = e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) as ListView.SelectedListViewItemCollection;
                if (null == selectedItems || selectedItems.Count == 0)
                {
                    return;
                }

                // Drop coordinates arrive in screen space and are converted to list coordinates to
                // find the target row; a drop outside any row does nothing.
                Point p = this.lvPlaylist.PointToClient(new Point(e.X, e.Y));
                TrackListViewItem targetItem = (TrackListViewItem)this.lvPlaylist.GetItemAt(p.X, p.Y);
                if (null == targetItem)
                {
                    return;
                }
                // When moving downward, the insert index is moved one past the target, so the
                // block lands after the target. Example: with A B C D E, dragging B onto D gives
                // index 4; the clone is inserted as A B C D B' E, then B is removed, giving A C D
                // B' E. Dragging D onto B inserts at 1 and yields A D' B C E.
                int index = targetItem.Index;
                if (index > selectedItems[0].Index)
                {
                    index++;
                }

                // Create new items from selected items
                List<TrackListViewItem> newItems = new List<TrackListViewItem>(selectedItems.Count);
                foreach (TrackListViewItem item in selectedItems)
                {
                    // Clones are inserted before the originals are removed, so the index computed
                    // above stays valid while inserting. Inserting in reverse at one index keeps
                    // the dragged items in their original relative order.
                    TrackListViewItem newItem = (TrackListViewItem)item.Clone();
                    newItems.Add(newItem);
                }

                this.lvPlaylist.BeginUpdate();
                try
                {
                    // Insert new items at target index
                    for (int i = newItems.Count - 1; i >= 0; i--)
                    {
                        this.lvPlaylist.Items.Insert(index, newItems[i]);
                    }

                    // Remove old items
                    foreach (TrackListViewItem item in selectedItems)
                    {
                        this.lvPlaylist.Items.Remove(item);
                    }

                    // Select new items (which are now at different indices)
                    foreach (TrackListViewItem newItem in newItems)
                    {
                        newItem.Selected = true;
                    }
                }
                finally
                {
                    this.lvPlaylist.EndUpdate();
                }
            }
        }

        /// <summary>
        /// The dialog is disposed in finally whether or not ShowDialog throws.
        /// </summary>
        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            GiveFeedbackForm giveFeedbackForm = null;
            try
            {
                giveFeedbackForm = new GiveFeedbackForm();
                giveFeedbackForm.ShowDialog();
            }
            finally
            {
                if (null != giveFeedbackForm)
                {
                    giveFeedbackForm.Dispose();
                }
            }
        }

        private void lvPlaylist_DoubleClick(object sender, EventArgs e)
        {
            this.OpenSelectedPlaylistItemFolder();
        }

        /// <summary>
        /// Opens the folder that holds the first selected track in the shell. Missing selections,
        /// tracks or locations end the call quietly, and shell errors are swallowed.
        /// </summary>
        private void OpenSelectedPlaylistItemFolder()
        {
            if (this.lvPlaylist.SelectedItems.Count == 0)
            {
                return;
            }

            TrackListViewItem item = (TrackListViewItem)this.lvPlaylist.SelectedItems[0];
            if (null == item)
            {
                return;
            }

            if (null == item.Track)
            {
                return;
            }

            if (string.IsNullOrEmpty(item.Track.FileLocation))
            {
                return;
            }

            // Get folder
            string givenDir = Path.GetDirectoryName(item.Track.FileLocation);

            try
            {
                Core.OpenWithShell(givenDir);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens an external web page through the shell; any error from the shell call is
        /// swallowed.
        /// </summary>
        private void tsmiFacebook_Click(object sender, EventArgs e)
        {
            try
            {
                Core.OpenWithShell("http://www.facebook.com/pages/Music-Picker/000000000000000");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The list's live SelectedItems collection is the drag payload; DragEnter, DragOver and
        /// DragDrop recognize it by its type.
        /// </summary>
        private void lvPlaylist_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.lvPlaylist.DoDragDrop(this.lvPlaylist.SelectedItems, DragDropEffects.Move);
        }

        /// <summary>
        /// For internal moves, the drop is refused off a row or over a row that is itself selected.
        /// EnsureVisible scrolls the row under the cursor into view, so dragging near an edge
        /// scrolls the list. External file drags are always shown as copy.
        /// </summary>
        private void lvPlaylist_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                Point p = this.lvPlaylist.PointToClient(new Point(e.X, e.Y));
                TrackListViewItem targetItem = (TrackListViewItem)this.lvPlaylist.GetItemAt(p.X, p.Y);
                if (null == targetItem)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                foreach (TrackListViewItem item in this.lvPlaylist.SelectedItems)
                {
                    if (item.Index == targetItem.Index)
                    {
                        e.Effect = DragDropEffects.None;
                        targetItem.EnsureVisible();
                        return;
                    }
                }

                e.Effect = DragDropEffects.Move;
                targetItem.EnsureVisible();
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        #region Fan Shop

        private void tsmiFanShop_Click(object sender, EventArgs e)
        {
            Core.OpenWithShell("http://www.mp-homepage.example/mp_fan_shop.html");
        }

        #endregion Fan Shop

        #region iOS (App store)

        /// <summary>
        /// The German page is chosen when the UI culture's two-letter language is "de" (ignoring
        /// case); every other culture gets the default page.
        /// </summary>
        private void tsmiMusicPickeriOs_Click(object sender, EventArgs e)
        {
            if (string.Equals(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "de", StringComparison.OrdinalIgnoreCase))
            {
                Core.OpenWithShell("http://www.mp-homepage.example/mp_ios_de.html");
            }
            else
            {
                Core.OpenWithShell("http://www.mp-homepage.example/mp_ios.html");
            }
        }

        #endregion iOS (App store)

        #region Android (Google Play)

        /// <summary>
        /// Same language check as the other store link: "de" opens the German page, and any other
        /// language opens the default page.
        /// </summary>
        private void tsmiMusicPickerAndroid_Click(object sender, EventArgs e)
        {
            if (string.Equals(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "de", StringComparison.OrdinalIgnoreCase))
            {
                Core.OpenWithShell("http://www.mp-homepage.example/mp_android_de.html");
            }
            else
            {
                Core.OpenWithShell("http://www.mp-homepage.example/mp_android.html");
            }
        }

        #endregion Android (Google Play)

        #region StatusStrip

        /// <summary>
        /// Refreshes the item count and then the total time; called after every change that adds or
        /// removes items.
        /// </summary>
        private void UpdateTotalTrackCount()
        {
            this.tsslTotalTrackCountValue.Text = this.lvPlaylist.Items.Count.ToString();
            this.UpdateTotalTime();
        }

        /// <summary>
        /// Adds up durations across all items, skipping zero or negative values so unknown lengths
        /// do not lower the sum. Core.GetTimeString formats the result.
        /// </summary>
        private void UpdateTotalTime()
        {
            long duration = 0;
            foreach (TrackListViewItem item in this.lvPlaylist.Items)
            {
                if (item.Track.Duration > 0)
                {
                    duration += item.Track.Duration;
                }
            }

            this.tsslTotalTimeValue.Text = Core.GetTimeString(duration);
        }

        private void UpdateSelectedTrackCount()
        {
            this.tsslSelectedTrackCountValue.Text = this.lvPlaylist.SelectedItems.Count.ToString();
            this.UpdateSelectedTime();
        }

        /// <summary>
        /// Same sum as UpdateTotalTime, restricted to the selected items.
        /// </summary>
        private void UpdateSelectedTime()
        {
            long duration = 0;
            foreach (TrackListViewItem item in this.lvPlaylist.SelectedItems)
            {
                if (item.Track.Duration > 0)
                {
                    duration += item.Track.Duration;
                }
            }

            this.tsslSelectedTimeValue.Text = Core.GetTimeString(duration);
        }

        #endregion StatusStrip

        #region Invert selection

        private void tsmiInvertSelection_Click(object sender, EventArgs e)
        {
            this.InvertPlaylistSelection();
        }

        /// <summary>
        /// The current selection is copied into a list first, because setting Selected changes
        /// SelectedItems while the loop runs. Every item is then flipped. With no selection the
        /// method returns and does nothing, rather than selecting everything.
        /// </summary>
        private void InvertPlaylistSelection()
        {
            if (this.lvPlaylist.SelectedItems.Count == 0)
            {
                return;
            }

            this.lvPlaylist.BeginUpdate();
            try
            {
                List<TrackListViewItem> selectedItems = new List<TrackListViewItem>();
                foreach (TrackListViewItem item in this.lvPlaylist.SelectedItems)
                {
                    selectedItems.Add(item);
                }

                foreach (TrackListViewItem item in this.lvPlaylist.Items)
                {
                    if (selectedItems.Contains(item))
                    {
                        item.Selected = false;
                    }
                    else
                    {
                        item.Selected = true;
                    }
                }
            }
            finally
            {
                this.lvPlaylist.EndUpdate();
            }
        }

        #endregion Invert selection

        private void tsmiPlayPlaylist_Click(object sender, EventArgs e)
        {
            PlayPlaylist();
        }

        #endregion UI Stuff

        #endregion Private Methods
    }

    #endregion class MainForm
}
