/*
 * Lets the user pick tracks into the public Tracks list and then closes with DialogResult.OK,
 * either by walking pages of large buttons or by searching a checkbox tree of albums and tracks.
 * The mode field records the current page; each Set…View method sets which designer buttons are
 * visible, sets mode, and either lays those buttons out with PrepareButtons or shuffles a copied
 * list and hands it to GenerateButtons. Generated buttons all go to btn_Click, which either opens
 * a sub-page for a group of choices or passes one choice to ProcessChoice, whose action depends on
 * mode. On the search page, SearchAndFillSongTreeView fills tvSongs, tvSongs_AfterCheck keeps
 * album and track checks in step and refreshes the status counts, and btnSearchOK_Click copies the
 * checked tracks into Tracks. The afterCheckInProgress flag is shared by the check handlers so
 * that changes made in code do not cascade again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using MusicPicker.Logic;

namespace MusicPicker.UI
{
    /// <summary>The form where one of options can be selected.</summary>
    internal partial class ChoiceForm : Form
    {
        /// <summary>Contains a list of selection result.</summary>
        public List<MusicFile> Tracks;

        /// <summary>Contains core.</summary>
        private Core core;

        /// <summary>Contains button image to use when available.</summary>
        private Image buttonImage;

        /// <summary>Contains current mode.</summary>
        private PickMusicMode mode;

        /// <summary>Contains the current artist.</summary>
        private MusicArtist artist;

        /// <summary>Contains the current genre.</summary>
        private MusicGenre genre;

        /// <summary>Contains separators for search text.</summary>
        private string[] searchTextSeparators;

        /// <summary>Contains current after state</summary>
        private bool afterCheckInProgress;

        /// <param name="core">Core instance to use.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="core"/> is null.</exception>
        public ChoiceForm(Core core)
        {
            // The null check comes before any assignment, so no field is ever set from a null
            // core.
            if (core == null)
            {
                throw new ArgumentNullException("core");
            }

            this.core = core;
            // Tracks starts empty, and every pick path only appends to it, with Add or AddRange,
            // before setting DialogResult.OK.
            Tracks = new List<MusicFile>();
            // This start value is short-lived, because ChoiceForm_Load switches straight to the
            // search-or-random page.
            this.mode = PickMusicMode.Music;
            // Empty artist and genre objects mean the title and view code never meets a null
            // reference before a real artist or genre has been chosen.
            this.artist = new MusicArtist();
            this.genre = new MusicGenre();
            // A single space is the only separator; together with RemoveEmptyEntries, runs of
            // spaces yield no empty search tokens.
            this.searchTextSeparators = new string[] { " " };

            // Every designer control must exist before the icon is set or any view method touches
            // the panels and buttons.
            this.InitializeComponent();

            this.Icon = Icon.FromHandle(Properties.Resources.Mp_Logo_16.GetHicon());
            // The image is put on generated buttons only when core.DisplayIconOnMusicChoiceButtons
            // is true.
            this.buttonImage = Properties.Resources.ChoiceButton;
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void ChoiceForm_Load(object sender, EventArgs e)
        {
            // The form always opens on the search-or-random page, whatever mode the constructor
            // set.
            SetPickSearchOrRandomView();
        }

        /// <param name="list">List of items to mix</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="list"/> is null.</exception>
        private void MixList(IList list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }

            // Shuffles the list in place: each position i is swapped with a position drawn from
            // core.Random between i and the end, so a slot already filled is never touched again.
            // Callers always pass a fresh copy, so the order of the core collections stays as it
            // was.
            for (int i = 0; i < list.Count; i++)
            {
                int index = this.core.Random.Next(i, list.Count);
                object temp = list[i];
                list[i] = list[index];
                list[index] = temp;
            }
        }

        /// <summary>Clears generated buttons.</summary>
        private void ClearGeneratedButtons()
        {
            // This removes every control from pnlButtons, including the designer buttons and
            // lblNoItemsInfo. The fields still refer to them, and PrepareButtons and the view
            // methods put them back by setting Parent.
            this.pnlButtons.Controls.Clear();
        }

        /// <summary>Generates buttons with specified choice list.</summary>
        /// <param name="choiceList">List of items to generate button for.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="choiceList"/> is null.</exception>
        private void GenerateButtons(IList choiceList)
        {
            // Clearing first makes each call replace the whole page rather than add to it.
            this.ClearGeneratedButtons();

            // All layout values are in pixels: 48×48 buttons with 10 px gaps between buttons and
            // 10 px margins to the panel edges.
            int buttonWidth = 48;
            int buttonHeight = 48;
            int hdistBut = 10;
            int vdistBut = 10;
            int hdistPnl = 10;
            int vdistPnl = 10;

            // Calculate maximum button count based on button and panel sizes
            int maximumHorizontalButtonCount = (this.pnlButtons.Width - hdistPnl * 2) / (buttonWidth + hdistBut);
            // Integer division rounds down to the number of whole button cells that fit. Example:
            // a 400×300 panel gives (400−20)/58 = 6 columns and (300−20)/58 = 4 rows.
            int maximumVerticalButtonCount = (this.pnlButtons.Height - vdistPnl * 2) / (buttonHeight + vdistBut);
            // With 6 columns and 4 rows this is 24 slots for one page.
            int maximumButtonCount = maximumVerticalButtonCount * maximumHorizontalButtonCount;

            // Calculate button required button count and sub choice count for each button
            int requiredButtonCount;
            int choicePerButton;
            // When there are more choices than slots, each button carries a group of consecutive
            // choices instead of a single one.
            if (choiceList.Count > maximumButtonCount)
            {
                // This division and the rounding-up below work out the size of each group.
                // Example: 50 choices over 24 slots gives 2.083.
                double exactChoicePerButton = Convert.ToDouble(choiceList.Count) / Convert.ToDouble(maximumButtonCount);
                // Convert.ToInt32 rounds to the nearest integer, and the check below adds one only
                // when that rounded down. Together they give the ceiling: 2.083 becomes 2 and then
                // 3, while 2.6 becomes 3 and stays 3.
                choicePerButton = Convert.ToInt32(exactChoicePerButton);
                if ((exactChoicePerButton - choicePerButton) > 0)
                {
                    choicePerButton++;
                }

                // Buttons needed is the ceiling of choices over group size. Example: 50 / 3 =
                // 16.67, which Convert rounds to 17 with no increment needed.
                double exactRequiredButtonCount = Convert.ToDouble(choiceList.Count) / Convert.ToDouble(choicePerButton);
                requiredButtonCount = Convert.ToInt32(exactRequiredButtonCount);
                if ((exactRequiredButtonCount - requiredButtonCount) > 0)
                {
                    requiredButtonCount++;
                }
            }
            else
            {
                // With no grouping, each choice gets its own button. This is also the only case in
                // which requiredButtonCount equals choiceList.Count, which the tagging step below
                // relies on.
                requiredButtonCount = choiceList.Count;
                choicePerButton = 1;
            }

            // The row count is the ceiling of buttons over columns, capped at the rows that fit
            // and raised to 1 for an empty list. Example: 17 buttons over 6 columns gives 2.83,
            // which becomes 3 rows.
            double exactRowCount = Convert.ToDouble(requiredButtonCount) / Convert.ToDouble(maximumHorizontalButtonCount);
            int rowCount = Convert.ToInt32(exactRowCount);
            if (exactRowCount - rowCount > 0)
            {
                rowCount++;
            }
            if (rowCount > maximumVerticalButtonCount)
            {
                rowCount = maximumVerticalButtonCount;
            }
            else if (rowCount == 0)
            {
                rowCount = 1;
            }

            // Start generating buttons
            int createdButtonPerRow = 0;
            int leftPosition = hdistPnl;
            int topPosition = vdistPnl;
            int handledCount = 0;
            // The loop can use at most one page of slots. It stops early once every choice has
            // been given to a button.
            for (int i = 0; i < maximumButtonCount; i++)
            {
                if (handledCount >= choiceList.Count)
                {
                    break;
                }
                int itemCount;
                // A new row starts with the first button and whenever the current row already
                // holds a full set of columns.
                if (i == 0 || createdButtonPerRow >= maximumHorizontalButtonCount)
                {
                    createdButtonPerRow = 0;
                    // itemCount is the number of buttons in this row and is used only to center
                    // the row. Example: 17 buttons in 6 columns give rows of 6, 6 and 5, because
                    // at i = 12, 17 − 12 = 5.
                    if (requiredButtonCount - i > maximumHorizontalButtonCount)
                    {
                        itemCount = maximumHorizontalButtonCount;
                    }
                    else
                    {
                        itemCount = requiredButtonCount - i;
                    }
                    // The row's width is (n−1)×58 + 48, and the row is placed so its middle meets
                    // the panel's middle. Example: n = 5 on a 400 px panel gives a width of 280
                    // and a left of 200 − 140 = 60.
                    leftPosition = this.pnlButtons.Width / 2 - ((((itemCount - 1) * (buttonWidth + hdistBut))) + buttonWidth) / 2;
                    if (i > 0)
                    {
                        // Each row after the first sits one button height plus one gap (58 px)
                        // below the previous row.
                        topPosition += (buttonHeight + vdistBut);
                    }
                    else
                    {
                        // Only the first row computes its top, so that the whole block of rows is
                        // centered vertically. Example: 3 rows on a 300 px panel give a block
                        // height of 164 and a top of 150 − 82 = 68.
                        topPosition = this.pnlButtons.Height / 2 - ((((rowCount - 1) * (buttonHeight + vdistBut))) + buttonHeight) / 2;
                    }
                }
                else
                {
                    // Within a row, each button moves one cell (58 px) to the right.
                    leftPosition += (buttonWidth + hdistBut);
                }

                Button btn = new Button();
                btn.Left = leftPosition;
                btn.Top = topPosition;
                btn.Width = buttonWidth;
                btn.Height = buttonHeight;
                // Equality means no grouping is in effect, since grouping always needs fewer
                // buttons than choices. In that case the Tag is the choice object itself.
                if (requiredButtonCount == choiceList.Count)
                {
                    btn.Tag = choiceList[handledCount];
                    handledCount++;
                }
                else
                {
                    // The last group may be short. Example: 50 choices in groups of 3 leave the
                    // 17th button starting at index 48, and 48 + 3 > 50, so it gets 2 choices.
                    int subItemCount = choicePerButton;
                    if ((handledCount + choicePerButton) > choiceList.Count)
                    {
                        subItemCount = choiceList.Count - handledCount;
                    }

                    // A group is copied into a new list of the same element type. When btn_Click
                    // passes that list back to GenerateButtons, these same type checks recognize
                    // it. For any other list type the Tag stays null, and btn_Click ignores such a
                    // button.
                    if (choiceList is List<MusicFile>)
                    {
                        List<MusicFile> trackList = (List<MusicFile>)choiceList;
                        MusicFile[] subTrackArray = new MusicFile[subItemCount];
                        // Copies subItemCount elements starting at handledCount into the array,
                        // which then seeds the new list stored in the button's Tag.
                        trackList.CopyTo(handledCount, subTrackArray, 0, subItemCount);
                        List<MusicFile> subTrackList = new List<MusicFile>(subTrackArray);
                        btn.Tag = subTrackList;
                    }
                    else if (choiceList is List<MusicAlbum>)
                    {
                        List<MusicAlbum> albumList = (List<MusicAlbum>)choiceList;
                        MusicAlbum[] subAlbumArray = new MusicAlbum[subItemCount];
                        albumList.CopyTo(handledCount, subAlbumArray, 0, subItemCount);
                        List<MusicAlbum> subAlbumList = new List<MusicAlbum>(subAlbumArray);
                        btn.Tag = subAlbumList;
                    }
                    else if (choiceList is List<MusicArtist>)
                    {
                        List<MusicArtist> artistList = (List<MusicArtist>)choiceList;
                        MusicArtist[] subArtistArray = new MusicArtist[subItemCount];
                        artistList.CopyTo(handledCount, subArtistArray, 0, subItemCount);
                        List<MusicArtist> subArtistList = new List<MusicArtist>(subArtistArray);
                        btn.Tag = subArtistList;
                    }
                    else if (choiceList is List<MusicGenre>)
                    {
                        List<MusicGenre> genreList = (List<MusicGenre>)choiceList;
                        MusicGenre[] subGenreArray = new MusicGenre[subItemCount];
                        genreList.CopyTo(handledCount, subGenreArray, 0, subItemCount);
                        List<MusicGenre> subGenreList = new List<MusicGenre>(subGenreArray);
                        btn.Tag = subGenreList;
                    }

                    // The full group size is added even after a short last group. This overshoots
                    // Count and ends the loop at the check above.
                    handledCount += choicePerButton;
                }

                // Every generated button shares one handler; what it does depends only on its Tag
                // and the current mode.
                btn.Click += new EventHandler(btn_Click);
                btn.TabStop = false;
                // The optional image comes from the constructor and is shown only when
                // core.DisplayIconOnMusicChoiceButtons is true.
                if (this.core.DisplayIconOnMusicChoiceButtons == true)
                {
                    btn.Image = buttonImage;
                }
                this.pnlButtons.Controls.Add(btn);
                createdButtonPerRow++;
            }

            // The title shows how many choices are on this page, not how many buttons. Example: 50
            // albums shown in 17 buttons still gives a title of 50 followed by the localized
            // plural album word.
            this.UpdateTitleForMode(choiceList.Count);
        }

        /// <param name="sender">Contains clicked button.</param>
        /// <param name="e">Not used.</param>
        private void btn_Click(object sender, EventArgs e)
        {
            // The handler is attached only to generated buttons; the cast and checks below return
            // quietly if the sender or its Tag is not usable.
            Button btn = sender as Button;

            if (btn == null)
            {
                return;
            }

            if (btn.Tag == null)
            {
                return;
            }

            // A list Tag is a group. A group of two or more opens a new page of just those
            // choices, while a group of one, which happens when the last group has one item, is
            // handled as a plain choice.
            if (btn.Tag is IList)
            {
                IList choiceList = btn.Tag as IList;

                if (choiceList == null)
                {
                    return;
                }

                if (choiceList.Count == 0)
                {
                    return;
                }

                if (choiceList.Count > 1)
                {
                    // The mode does not change, so the choices on the sub-page are still handled
                    // as the same kind of item. The title now shows the size of the group.
                    GenerateButtons(choiceList);
                }
                else
                {
                    ProcessChoice(choiceList[0]);
                }
            }
            else
            {
                // A non-list Tag is one album, track, artist or genre, placed there directly by
                // GenerateButtons.
                ProcessChoice(btn.Tag);
            }
        }

        /// <param name="choice">Contains a choice of the user</param>
        private void ProcessChoice(object choice)
        {
            // The mode decides how the choice is read. Album modes append all of the album's
            // tracks, song modes append one track, and the Artist, Genre and ArtistOfGenre modes
            // store the choice and move to the next page without closing. The "as" casts rely on
            // the page having been built from the list type that matches the mode.
            if (this.mode == PickMusicMode.Album)
            {
                MusicAlbum album = choice as MusicAlbum;
                this.Tracks.AddRange(album.Tracks);
            }
            else if (this.mode == PickMusicMode.Song)
            {
                MusicFile track = choice as MusicFile;
                this.Tracks.Add(track);
            }
            else if (this.mode == PickMusicMode.Artist)
            {
                // The artist chosen here becomes the context for SetPickMusicOfArtistView and for
                // the titles of the artist-specific modes.
                this.artist = choice as MusicArtist;
                this.SetPickMusicOfArtistView();
                return;
            }
            else if (this.mode == PickMusicMode.AlbumOfArtist)
            {
                MusicAlbum album = choice as MusicAlbum;
                this.Tracks.AddRange(album.Tracks);
            }
            else if (this.mode == PickMusicMode.SongOfArtist)
            {
                MusicFile track = choice as MusicFile;
                this.Tracks.Add(track);
            }
            else if (this.mode == PickMusicMode.Genre)
            {
                // The genre chosen here is read by the genre sub-pages and by their titles.
                this.genre = choice as MusicGenre;
                this.SetPickMusicOfGenreView();
                return;
            }
            else if (this.mode == PickMusicMode.AlbumOfGenre)
            {
                MusicAlbum album = choice as MusicAlbum;
                this.Tracks.AddRange(album.Tracks);
            }
            else if (this.mode == PickMusicMode.SongOfGenre)
            {
                MusicFile track = choice as MusicFile;
                this.Tracks.Add(track);
            }
            else if (this.mode == PickMusicMode.ArtistOfGenre)
            {
                // An artist chosen inside a genre leads to the same artist page as a top-level
                // artist choice.
                this.artist = choice as MusicArtist;
                this.SetPickMusicOfArtistView();
                return;
            }

            // Only pick modes get here. Setting DialogResult on a modal form closes it, and the
            // caller then reads Tracks. Any mode not listed above also falls through to here,
            // adding no tracks.
            this.DialogResult = DialogResult.OK;
        }

        private void ChoiceForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is turned on for this form in InitializeComponent, so Escape reaches this
            // handler even when a child control has focus. Setting Cancel closes a modal dialog
            // without returning OK.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <param name="choiceCount">Number of option to select from.</param>
        public void UpdateTitleForMode(int choiceCount)
        {
            // For each list mode this picks the singular localized noun for exactly 1 and the
            // plural for more. The artist and genre sub-modes also put the name and ": " before
            // the count. Example: AlbumOfArtist with 3 choices gives "Music Picker - <artist>: 3
            // <plural album word>".
            if (this.mode == PickMusicMode.Album)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("AlbumsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("AlbumCount"));
                    }
                }
                else
                {
                    // With zero choices the title has no count, so it is just "Music Picker".
                    this.UpdateTitle(choiceCount, string.Empty);
                }
            }
            else if (this.mode == PickMusicMode.Song)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("SongsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("SongCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, string.Empty);
                }
            }
            else if (this.mode == PickMusicMode.Artist)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("ArtistsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("ArtistCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, string.Empty);
                }
            }
            else if (this.mode == PickMusicMode.AlbumOfArtist)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(this.artist.Name + ": ", choiceCount, " " + Localization.GetString("AlbumsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(this.artist.Name + ": ", choiceCount, " " + Localization.GetString("AlbumCount"));
                    }
                }
                else
                {
                    // With zero choices the name is passed as the suffix, so the title becomes
                    // "Music Picker - <artist name>".
                    this.UpdateTitle(choiceCount, this.artist.Name);
                }
            }
            else if (this.mode == PickMusicMode.SongOfArtist)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(this.artist.Name + ": ", choiceCount, " " + Localization.GetString("SongsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(this.artist.Name + ": ", choiceCount, " " + Localization.GetString("SongCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, this.artist.Name);
                }
            }
            else if (this.mode == PickMusicMode.Genre)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("GenresCount"));
                    }
                    else
                    {
                        this.UpdateTitle(choiceCount, " " + Localization.GetString("GenreCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, string.Empty);
                }
            }
            else if (this.mode == PickMusicMode.AlbumOfGenre)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("AlbumsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("AlbumCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, this.genre.Name);
                }
            }
            else if (this.mode == PickMusicMode.SongOfGenre)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("SongsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("SongCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, this.genre.Name);
                }
            }
            else if (this.mode == PickMusicMode.ArtistOfGenre)
            {
                if (choiceCount > 0)
                {
                    if (choiceCount > 1)
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("ArtistsCount"));
                    }
                    else
                    {
                        this.UpdateTitle(this.genre.Name + ": ", choiceCount, " " + Localization.GetString("ArtistCount"));
                    }
                }
                else
                {
                    this.UpdateTitle(choiceCount, this.genre.Name);
                }
            }
            else
            {
                // Modes without a list of choices, such as Music, Search and the MusicOf pages,
                // get only the count and no noun.
                this.UpdateTitle(choiceCount, string.Empty);
            }
        }

        /// <param name="beforeCountSubString">Prefix substring.</param>
        /// <param name="count">Value to add to middle of title.</param>
        /// <param name="afterCountSubString">Suffix substring.</param>
        private void UpdateTitle(string beforeCountSubString, int count, string afterCountSubString)
        {
            // A positive count gives "Music Picker - " + prefix + count + suffix, with empty parts
            // skipped. Example: prefix "Rock: ", count 4 and suffix " <plural song word>" give
            // "Music Picker - Rock: 4 <plural song word>".
            if (count > 0)
            {
                string title = "Music Picker - ";
                if (string.IsNullOrEmpty(beforeCountSubString) == false)
                {
                    title = title + beforeCountSubString;
                }
                title = title + count;
                if (string.IsNullOrEmpty(afterCountSubString) == false)
                {
                    title = title + afterCountSubString;
                }
                this.Text = title;
            }
            else
            {
                // With a count of zero or less, both the count and the prefix are dropped; only a
                // non-empty suffix is kept after " - ".
                if (string.IsNullOrEmpty(afterCountSubString) == true)
                {
                    this.Text = "Music Picker";
                }
                else
                {
                    this.Text = "Music Picker" + " - " + afterCountSubString;
                }
            }
        }

        /// <param name="count">Value to add to title.</param>
        /// <param name="afterCountSubString">Value to add next to <paramref name="count"/>.</param>
        private void UpdateTitle(int count, string afterCountSubString)
        {
            // This overload uses an empty prefix, so the three-argument version skips it.
            this.UpdateTitle(string.Empty, count, afterCountSubString);
        }

        /// <summary>Creates page's buttons.</summary>
        private void PrepareButtons()
        {
            // The panel is emptied first. The designer buttons whose Visible flag the calling view
            // has set are then put back in a fixed left-to-right order: Random, Search, Album,
            // Song, Artist, Genre, All.
            this.ClearGeneratedButtons();

            List<Button> buttons = new List<Button>();
            if (this.btnRandom.Visible == true)
            {
                buttons.Add(this.btnRandom);
            }
            if (this.btnSearch.Visible == true)
            {
                buttons.Add(this.btnSearch);
            }
            if (this.btnPickAlbum.Visible == true)
            {
                buttons.Add(this.btnPickAlbum);
            }
            if (this.btnPickSong.Visible == true)
            {
                buttons.Add(this.btnPickSong);
            }
            if (this.btnPickArtist.Visible == true)
            {
                buttons.Add(this.btnPickArtist);
            }
            if (this.btnPickGenre.Visible == true)
            {
                buttons.Add(this.btnPickGenre);
            }
            if (this.btnPickAll.Visible == true)
            {
                buttons.Add(this.btnPickAll);
            }

            foreach (Button button in buttons)
            {
                // Setting Parent adds the button back to pnlButtons.Controls, which
                // ClearGeneratedButtons emptied.
                button.Parent = this.pnlButtons;
            }

            // The order of the array becomes the order in which the buttons appear on screen.
            this.CenterButtons(buttons.ToArray());
        }

        /// <summary>Repositions and refits given buttons to center them.</summary>
        /// <param name="buttons">Contains buttons</param>
        private void CenterButtons(Button[] buttons)
        {
            // With no visible buttons nothing is placed; the panel was already emptied by
            // PrepareButtons.
            if (buttons == null || buttons.Length == 0)
            {
                return;
            }

            // The fixed buttons are 75×48 px with 5 px between them, larger and more widely spaced
            // than the generated buttons.
            int width = 75;
            int height = 48;
            int horizontalSpace = 5;

            // The row's width is n×75 + (n−1)×5, centered on the panel. Example: 2 buttons on a
            // 400 px panel give a width of 155 and a left of 200 − 77 = 123; the second button
            // starts at 203.
            int left = this.pnlButtons.Width / 2 - ((width * buttons.Length) + (horizontalSpace * (buttons.Length - 1))) / 2;
            // All fixed buttons sit in one row, centered vertically. Example: a 300 px panel gives
            // a top of 150 − 24 = 126.
            int top = this.pnlButtons.Height / 2 - height / 2;
            foreach (Button button in buttons)
            {
                button.Left = left;
                button.Width = width;
                button.Top = top;
                button.Height = height;
                left += (width + horizontalSpace);
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The designer buttons stay wired on every page, so each click handler checks the mode
            // to act only on the page where the button belongs.
            if (this.mode == PickMusicMode.SearchOrRandom)
            {
                this.SetPickMusicViaSearchView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnRandom_Click(object sender, EventArgs e)
        {
            // Random leads to the category page (album, song, artist, genre), where picks are made
            // from shuffled lists.
            if (this.mode == PickMusicMode.SearchOrRandom)
            {
                this.SetPickMusicView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnPickAlbum_Click(object sender, EventArgs e)
        {
            // The same Album button is used on the top-level, artist and genre pages. The mode
            // selects whether albums come from the whole library, the chosen artist or the chosen
            // genre.
            if (this.mode == PickMusicMode.Music)
            {
                this.SetPickAlbumView();
            }
            else if (this.mode == PickMusicMode.MusicOfArtist)
            {
                this.SetPickAlbumOfArtistView();
            }
            else if (this.mode == PickMusicMode.MusicOfGenre)
            {
                this.SetPickAlbumOfGenreView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnPickSong_Click(object sender, EventArgs e)
        {
            // As with Album, the Song button's source depends on whether the current page is
            // top-level, artist or genre.
            if (this.mode == PickMusicMode.Music)
            {
                this.SetPickSongView();
            }
            else if (this.mode == PickMusicMode.MusicOfArtist)
            {
                this.SetPickSongOfArtistView();
            }
            else if (this.mode == PickMusicMode.MusicOfGenre)
            {
                this.SetPickSongOfGenreView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnPickArtist_Click(object sender, EventArgs e)
        {
            // Artist choice is offered at the top level and inside a genre, but not on an artist's
            // own page.
            if (this.mode == PickMusicMode.Music)
            {
                this.SetPickArtistView();
            }
            else if (this.mode == PickMusicMode.MusicOfGenre)
            {
                this.SetPickArtistOfGenreView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnPickGenre_Click(object sender, EventArgs e)
        {
            // Genres can be chosen only from the top-level category page.
            if (this.mode == PickMusicMode.Music)
            {
                this.SetPickGenreView();
            }
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnPickAll_Click(object sender, EventArgs e)
        {
            // "All" exists only on the artist and genre pages. It adds every track of that artist
            // or genre at once.
            if (this.mode == PickMusicMode.MusicOfArtist)
            {
                this.SetPickAllOfArtistView();
            }
            else if (this.mode == PickMusicMode.MusicOfGenre)
            {
                this.SetPickAllOfGenreView();
            }
        }

        /// <summary>Switches page to pick search or random view.</summary>
        private void SetPickSearchOrRandomView()
        {
            // This is true only when the core has no albums, tracks, artists or genres at all.
            bool isAllEmpty = (this.core.Albums.Count == 0 &&
                            this.core.Tracks.Count == 0 &&
                            this.core.Artists.Count == 0 &&
                            this.core.Genres.Count == 0);

            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            // Search and Random are offered only when the library holds something. Otherwise only
            // the no-items label appears.
            this.btnSearch.Visible = isAllEmpty == false;
            this.btnRandom.Visible = isAllEmpty == false;

            // Enter on the form then triggers btnStartSearch. No other view method changes
            // AcceptButton, so this holds for the rest of the form's life.
            this.AcceptButton = this.btnStartSearch;
            this.PrepareButtons();
            this.UpdateTitle(0, string.Empty);
            // The mode is set after PrepareButtons and UpdateTitle, neither of which reads it
            // here.
            this.mode = PickMusicMode.SearchOrRandom;

            if (isAllEmpty == true)
            {
                this.lblNoItemsInfo.Visible = true;
                // The label must be re-parented because ClearGeneratedButtons, called by
                // PrepareButtons, took it off the panel.
                this.lblNoItemsInfo.Parent = this.pnlButtons;
            }
            else
            {
                // The tree is filled while still hidden, using whatever search text is present
                // (empty at first, which lists every album). The search page therefore opens with
                // results and status counts already in place.
                this.SearchAndFillSongTreeView(this.tbSearchText.Text);
            }
        }

        /// <summary>Switches page to pick music via search view.</summary>
        private void SetPickMusicViaSearchView()
        {
            // This page hides the button panel and shows the search panel. PrepareButtons below,
            // with every designer button hidden, only empties pnlButtons.
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = false;
            this.pnlSearch.Visible = true;
            this.statusStrip.Visible = true;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.PrepareButtons();
            this.UpdateTitle(0, string.Empty);
            // Search mode means the generated-button handlers do nothing here; picking happens
            // through the tree and btnSearchOK_Click.
            this.mode = PickMusicMode.Search;

            if (this.core.Albums.Count == 0 &&
                this.core.Tracks.Count == 0 &&
                this.core.Artists.Count == 0 &&
                this.core.Genres.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
            }
        }

        /// <summary>Switches page to pick music view.</summary>
        private void SetPickMusicView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            // Each category button is shown only when the core has at least one item of that kind.
            this.btnPickAlbum.Visible = this.core.Albums.Count > 0;
            this.btnPickSong.Visible = this.core.Tracks.Count > 0;
            this.btnPickArtist.Visible = this.core.Artists.Count > 0;
            this.btnPickGenre.Visible = this.core.Genres.Count > 0;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.PrepareButtons();
            this.UpdateTitle(0, string.Empty);
            this.mode = PickMusicMode.Music;

            if (this.core.Albums.Count == 0 &&
                this.core.Tracks.Count == 0 &&
                this.core.Artists.Count == 0 &&
                this.core.Genres.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
            }
        }

        /// <summary>Swithes page to pick album view</summary>
        private void SetPickAlbumView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            // The mode is set before the empty check, so it is correct even when only the label is
            // shown.
            this.mode = PickMusicMode.Album;
            if (this.core.Albums.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // The shuffle works on a copy, so core.Albums keeps its order. GenerateButtons clears
            // the panel and lays out the new page itself.
            List<MusicAlbum> albumList = new List<MusicAlbum>(this.core.Albums);
            MixList(albumList);
            this.GenerateButtons(albumList);
        }

        /// <summary>Switches page to pick song view.</summary>
        private void SetPickSongView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.Song;
            if (this.core.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // As with albums, a shuffled copy of the tracks fills the page, and core.Tracks is
            // left untouched.
            List<MusicFile> trackList = new List<MusicFile>(this.core.Tracks);
            MixList(trackList);
            this.GenerateButtons(trackList);
        }

        /// <summary>Switches page to pick artist view.</summary>
        private void SetPickArtistView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.Artist;
            if (this.core.Artists.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // Only artists with at least one album are offered. If none qualify, the no-items
            // label is shown instead of an empty page.
            List<MusicArtist> artistList = new List<MusicArtist>();
            foreach (MusicArtist artist in this.core.Artists)
            {
                if (artist.Albums.Count > 0)
                {
                    artistList.Add(artist);
                }
            }

            if (artistList.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // The filtered artists are shuffled and turned into buttons; choosing one leads
            // through ProcessChoice to the artist's own page.
            MixList(artistList);
            this.GenerateButtons(artistList);
        }

        /// <summary>Switches page to pick music of artist view.</summary>
        private void SetPickMusicOfArtistView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            // On the artist page, Album appears if the artist has albums, while Song and All
            // appear if the artist has tracks.
            this.btnPickAlbum.Visible = this.artist.Albums.Count > 0;
            this.btnPickSong.Visible = this.artist.Tracks.Count > 0;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = this.artist.Tracks.Count > 0;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.PrepareButtons();
            // The title shows the artist's name with no count, because this page has only fixed
            // buttons.
            this.UpdateTitle(0, this.artist.Name);
            this.mode = PickMusicMode.MusicOfArtist;

            // The label appears only when the artist has neither albums nor tracks, since only
            // then are all three buttons hidden.
            if (this.artist.Albums.Count == 0 && this.artist.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
            }
        }

        /// <summary>Switches page to pick album of artist view.</summary>
        private void SetPickAlbumOfArtistView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.AlbumOfArtist;
            if (this.artist.Albums.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // A shuffled copy of the chosen artist's albums fills the page; a pick appends that
            // album's tracks.
            List<MusicAlbum> albumList = new List<MusicAlbum>(this.artist.Albums);
            this.MixList(albumList);
            this.GenerateButtons(albumList);
        }

        /// <summary>Switches page to pick song of artist view.</summary>
        private void SetPickSongOfArtistView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.SongOfArtist;
            if (this.artist.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // A shuffled copy of the chosen artist's tracks fills the page; a pick appends one
            // track.
            List<MusicFile> trackList = new List<MusicFile>(this.artist.Tracks);
            this.MixList(trackList);
            this.GenerateButtons(trackList);
        }

        /// <summary>Switches page to pick all of artist view.</summary>
        private void SetPickAllOfArtistView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            // This mode has no page of its own: if the artist has tracks, they are all added and
            // the form closes at once.
            this.mode = PickMusicMode.AllOfArtist;
            if (this.artist.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // Tracks are appended in the artist's own order, with no shuffle.
            this.Tracks.AddRange(this.artist.Tracks);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Switches page to pick genre view.</summary>
        private void SetPickGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.Genre;
            if (this.core.Genres.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // A genre is offered only if it has albums and every artist in it has at least one
            // album. Example: a genre whose artists have 2 and 0 albums is left out.
            List<MusicGenre> genreList = new List<MusicGenre>();
            foreach (MusicGenre genre in this.core.Genres)
            {
                if (genre.Albums.Count > 0)
                {
                    MusicArtist haveNoAlbumArtist = null;
                    // The scan stops at the first artist with no albums; finding one is enough to
                    // leave the genre out.
                    foreach (MusicArtist artist in genre.Artists)
                    {
                        if (artist.Albums.Count == 0)
                        {
                            haveNoAlbumArtist = artist;
                            break;
                        }
                    }

                    if (haveNoAlbumArtist == null)
                    {
                        genreList.Add(genre);
                    }
                }
            }

            if (genreList.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // The genres that pass the filter are shuffled and turned into buttons; choosing one
            // leads through ProcessChoice to the genre's page.
            MixList(genreList);
            this.GenerateButtons(genreList);
        }

        /// <summary>Switches page to pick music of genre view.</summary>
        private void SetPickMusicOfGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            // Album, Song and Artist appear only when the genre has items of that kind, and All
            // appears when it has tracks.
            this.btnPickAlbum.Visible = this.genre.Albums.Count > 0;
            this.btnPickSong.Visible = this.genre.Tracks.Count > 0;
            this.btnPickArtist.Visible = this.genre.Artists.Count > 0;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = this.genre.Tracks.Count > 0;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.PrepareButtons();
            this.UpdateTitle(0, this.genre.Name);
            this.mode = PickMusicMode.MusicOfGenre;

            // The label appears only when all three of the genre's collections are empty, which is
            // when all four buttons are hidden.
            if (this.genre.Albums.Count == 0 && this.genre.Tracks.Count == 0 && this.genre.Artists.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
            }
        }

        /// <summary>Switches page to pick album of genre view.</summary>
        private void SetPickAlbumOfGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.AlbumOfGenre;
            if (this.genre.Albums.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // A shuffled copy of the genre's albums fills the page; a pick appends the album's
            // tracks.
            List<MusicAlbum> albumList = new List<MusicAlbum>(this.genre.Albums);
            this.MixList(albumList);
            this.GenerateButtons(albumList);
        }

        /// <summary>Switches page to pick song of genre view.</summary>
        private void SetPickSongOfGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.SongOfGenre;
            if (this.genre.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // A shuffled copy of the genre's tracks fills the page; a pick appends one track.
            List<MusicFile> trackList = new List<MusicFile>(this.genre.Tracks);
            this.MixList(trackList);
            this.GenerateButtons(trackList);
        }

        /// <summary>Switches page to pick all of genre view.</summary>
        private void SetPickAllOfGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            // As on the artist page, All adds every track of the genre in its own order and closes
            // the form at once.
            this.mode = PickMusicMode.AllOfGenre;
            if (this.genre.Tracks.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            this.Tracks.AddRange(this.genre.Tracks);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Switches page to pick artist of genre view.</summary>
        private void SetPickArtistOfGenreView()
        {
            this.lblNoItemsInfo.Visible = false;
            this.pnlButtons.Visible = true;
            this.pnlSearch.Visible = false;
            this.btnPickAlbum.Visible = false;
            this.btnPickSong.Visible = false;
            this.btnPickArtist.Visible = false;
            this.btnPickGenre.Visible = false;
            this.btnPickAll.Visible = false;
            this.btnSearch.Visible = false;
            this.btnRandom.Visible = false;

            this.mode = PickMusicMode.ArtistOfGenre;
            if (this.genre.Artists.Count == 0)
            {
                this.lblNoItemsInfo.Visible = true;
                this.lblNoItemsInfo.Parent = this.pnlButtons;
                return;
            }

            // Unlike the top-level artist page, the genre's artists are not filtered by album
            // count before shuffling.
            List<MusicArtist> artistList = new List<MusicArtist>(this.genre.Artists);
            this.MixList(artistList);
            this.GenerateButtons(artistList);
        }

        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnStartSearch_Click(object sender, EventArgs e)
        {
            // This runs both when the button is clicked and when Enter is pressed, because
            // btnStartSearch is the AcceptButton.
            this.SearchAndFillSongTreeView(this.tbSearchText.Text);
        }

        /// <param name="searchText">Contains seach text.</param>
        private void SearchAndFillSongTreeView(string searchText)
        {
            // The old results are removed first, so each search rebuilds the tree from scratch.
            this.tvSongs.Nodes.Clear();

            // Remove extra whitespace around search text and split search text.
            string[] searchTextItems;
            // Null or empty text gives no tokens. Text made only of spaces trims to empty, which
            // Split also turns into no tokens. Either way every album is listed in full.
            if (string.IsNullOrEmpty(searchText))
            {
                searchTextItems = new string[0];
            }
            else
            {
                searchText = searchText.Trim();
                searchTextItems = searchText.Split(this.searchTextSeparators, StringSplitOptions.RemoveEmptyEntries);
            }

            // These totals describe everything shown in the tree, checked or not, and feed the
            // left side of the status strip.
            int totalResultAlbumCount = 0;
            int totalResultSongCount = 0;
            long totalResultTimeMs = 0;

            // For each album: with no tokens, the whole album is shown. Otherwise, if any track
            // matches, only the matching tracks are shown. If no track matches but the album's own
            // name, artist or genre does, the whole album is shown.
            foreach (MusicAlbum musicAlbum in this.core.Albums)
            {
                // Check whether search text is empty.
                if (searchTextItems.Length == 0)
                {
                    TreeNode albumNode = this.AddAlbumToSearchList(musicAlbum, musicAlbum.Tracks.Count, musicAlbum.GetTracksTimeString());
                    totalResultAlbumCount++;

                    foreach (MusicFile musicFile in musicAlbum.Tracks)
                    {
                        this.AddSongToSearchList(albumNode, musicFile);
                        // Only positive durations are added to the total time; other values count
                        // toward the track count but not the time.
                        if (musicFile.Duration > 0)
                        {
                            totalResultTimeMs += musicFile.Duration;
                        }
                        totalResultSongCount++;
                    }
                }
                else
                {
                    List<MusicFile> resultTracks = new List<MusicFile>();
                    foreach (MusicFile musicFile in musicAlbum.Tracks)
                    {
                        // Five track fields are joined with spaces. Tokens never contain spaces,
                        // so each token must lie inside one field, but different tokens may match
                        // different fields. Example: "yel rock" matches a track named "Yellow"
                        // whose genre is "Rock".
                        string trackValue = string.Format("{0} {1} {2} {3} {4}",
                            musicFile.TrackName,
                            musicFile.ArtistName,
                            musicFile.AlbumName,
                            musicFile.AlbumArtistName,
                            musicFile.GenreName);
                        if (this.ContainsSearchText(trackValue, searchTextItems) == true)
                        {
                            resultTracks.Add(musicFile);
                        }
                    }

                    if (resultTracks.Count > 0)
                    {
                        // The song count and time on the album node describe only the matching
                        // tracks, computed by Core.GetTracksTimeString.
                        TreeNode albumNode = this.AddAlbumToSearchList(musicAlbum, resultTracks.Count, Core.GetTracksTimeString(resultTracks));
                        totalResultAlbumCount++;

                        foreach (MusicFile musicFile in resultTracks)
                        {
                            this.AddSongToSearchList(albumNode, musicFile);
                            if (musicFile.Duration > 0)
                            {
                                totalResultTimeMs += musicFile.Duration;
                            }
                            totalResultSongCount++;
                        }
                    }
                    else
                    {
                        // The album-level match is tried only when no track matched, so an album
                        // is never listed twice.
                        string searchValue = string.Format("{0} {1} {2}", musicAlbum.Name, musicAlbum.ArtistName, musicAlbum.GenreName);
                        if (this.ContainsSearchText(searchValue, searchTextItems) == true)
                        {
                            TreeNode albumNode = this.AddAlbumToSearchList(musicAlbum, musicAlbum.Tracks.Count, musicAlbum.GetTracksTimeString());
                            totalResultAlbumCount++;

                            foreach (MusicFile musicFile in musicAlbum.Tracks)
                            {
                                this.AddSongToSearchList(albumNode, musicFile);
                                if (musicFile.Duration > 0)
                                {
                                    totalResultTimeMs += musicFile.Duration;
                                }
                                totalResultSongCount++;
                            }
                        }
                    }
                }
            }

            // Totals are written after the loop, once, from the counters built above.
            this.tsslTotalAlbumCountValue.Text = totalResultAlbumCount.ToString();
            this.tsslTotalTrackCountValue.Text = totalResultSongCount.ToString();
            this.tsslTotalTimeValue.Text = Core.GetTimeString(totalResultTimeMs);
            // The refreshed tree has no checked nodes, so the selected counts fall to zero and the
            // OK button is disabled.
            this.UpdateSelectedSearchItemsCounts();
        }

        private void UpdateSelectedSearchItemsCounts()
        {
            int selectedAlbumCount = 0;
            int selectedTrackCount = 0;
            long totalTimeMs = 0;

            // Only tracks under checked albums are counted. tvSongs_AfterCheck keeps an album
            // checked whenever any of its tracks is checked, so this reaches every checked track.
            foreach (TreeNode albumNode in this.tvSongs.Nodes)
            {
                if (albumNode.Checked == true)
                {
                    selectedAlbumCount++;
                    foreach (TreeNode trackNode in albumNode.Nodes)
                    {
                        if (trackNode.Checked == true)
                        {
                            selectedTrackCount++;
                            if (trackNode.Tag != null)
                            {
                                MusicFile track = trackNode.Tag as MusicFile;
                                if (track != null && track.Duration > 0)
                                {
                                    totalTimeMs += track.Duration;
                                }
                            }
                        }
                    }
                }
            }

            this.tsslSelectedAlbumCountValue.Text = selectedAlbumCount.ToString();
            this.tsslSelectedTrackCountValue.Text = selectedTrackCount.ToString();
            this.tsslSelectedTimeValue.Text = Core.GetTimeString(totalTimeMs);
            // OK is enabled only when at least one track is checked, so btnSearchOK_Click never
            // closes the form with an empty pick.
            this.btnSearchOK.Enabled = selectedTrackCount > 0;
        }

        /// <summary>Adds given album into the search tree.</summary>
        /// <param name="musicAlbum">Album to display.</param>
        /// <param name="songCount">Song count of <paramref name="musicAlbum"/>.</param>
        /// <param name="timeString">Time text of <paramref name="musicAlbum"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="musicAlbum"/> is null.</exception>
        private TreeNode AddAlbumToSearchList(MusicAlbum musicAlbum, int songCount, string timeString)
        {
            if (musicAlbum == null)
            {
                throw new ArgumentNullException("musicAlbum");
            }
            // An empty time string is rejected with an ArgumentNullException too, the same as a
            // null one.
            if (string.IsNullOrEmpty(timeString))
            {
                throw new ArgumentNullException("timeString");
            }

            string songsSubString;
            // The singular noun is used only for exactly 1; a count of 0 uses the plural.
            if (songCount == 1)
            {
                songsSubString = Localization.GetString("SongCount");
            }
            else
            {
                songsSubString = Localization.GetString("SongsCount");
            }

            // The node text reads "<album> - <artist> - <count> <song word> - <time> - <genre
            // word>: <genre>", with the localized "GenreCount" string as the label before the
            // genre name.
            TreeNode albumNode = tvSongs.Nodes.Add(string.Format("{0} - {1} - {2} {3} - {4} - {5}: {6}",
                musicAlbum.Name,
                musicAlbum.ArtistName,
                songCount,
                songsSubString,
                timeString,
                Localization.GetString("GenreCount"),
                musicAlbum.GenreName));

            // The MusicAlbum Tag is how tvSongs_AfterCheck tells an album node from a track node.
            albumNode.Tag = musicAlbum;

            return albumNode;
        }

        /// <param name="albumTreeNode">Node of album to add song to.</param>
        /// <param name="musicFile">Song to add to album.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="albumTreeNode"/> is null.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="musicFile"/> is null.</exception>
        private void AddSongToSearchList(TreeNode albumTreeNode, MusicFile musicFile)
        {
            if (albumTreeNode == null)
            {
                throw new ArgumentNullException("albumTreeNode");
            }
            if (musicFile == null)
            {
                throw new ArgumentNullException("musicFile");
            }

            // Track nodes use the same layout as album nodes, beginning with the track number,
            // followed by the track's name, artist, duration text and genre.
            TreeNode songNode = albumTreeNode.Nodes.Add(string.Format("{0} - {1} - {2} - {3} - {4}: {5}",
                musicFile.TrackNumber,
                musicFile.TrackName,
                musicFile.ArtistName,
                musicFile.DurationAsString,
                Localization.GetString("GenreCount"),
                musicFile.GenreName));

            // The MusicFile Tag is read by the check handler, by the selected counts and by
            // btnSearchOK_Click.
            songNode.Tag = musicFile;
        }

        /// <param name="value">String to search in.</param>
        /// <param name="searchTextItems">Items to search inside value</param>
        private bool ContainsSearchText(string value, string[] searchTextItems)
        {
            // An empty value never matches, even when there are no tokens.
            if (string.IsNullOrEmpty(value) == true)
            {
                return false;
            }

            // No tokens means everything matches; SearchAndFillSongTreeView handles that case
            // before calling here.
            if (searchTextItems == null || searchTextItems.Length == 0)
            {
                return true;
            }

            // Both sides are lowercased, so the match ignores case. Every token must appear as a
            // substring. Example: "yellow band" with tokens "yel" and "band" finds 2 of 2 and
            // matches; with "yel" and "jazz" it finds only 1 and fails.
            string valueToUse = value.ToLower();
            int foundCount = 0;
            foreach (string searchItem in searchTextItems)
            {
                if (valueToUse.Contains(searchItem.ToLower()) == true)
                {
                    foundCount++;
                }
            }

            if (foundCount == searchTextItems.Length)
            {
                return true;
            }

            return false;
        }

        private void btnSearchOK_Click(object sender, EventArgs e)
        {
            // Only tracks under checked albums are collected, in tree order, and appended to
            // Tracks. The form then closes with OK.
            foreach (TreeNode albumNode in this.tvSongs.Nodes)
            {
                if (albumNode.Checked == true)
                {
                    foreach (TreeNode trackNode in albumNode.Nodes)
                    {
                        if (trackNode.Checked == true && trackNode.Tag != null)
                        {
                            MusicFile track = trackNode.Tag as MusicFile;
                            if (track != null)
                            {
                                this.Tracks.Add(track);
                            }
                        }
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Setting Checked in code raises AfterCheck again. The flag makes those nested events
        /// return at once, so only the outermost event updates parents or children and refreshes
        /// the counts, and an album change and a track change do not keep triggering each other.
        /// </summary>
        private void tvSongs_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Mark as check-in-progress
            if (this.afterCheckInProgress == true)
            {
                return;
            }

            try
            {
                // The flag is set before the null checks, and the finally block clears it on every
                // path, including the early returns.
                this.afterCheckInProgress = true;
                if (e.Node == null)
                {
                    return;
                }
                if (e.Node.Tag == null)
                {
                    return;
                }

                // Change child check mark only when an album is clicked.
                if (e.Node.Tag is MusicAlbum)
                {
                    // Checking or unchecking an album sets all of its tracks to the same state.
                    // Their nested events return early because of the flag.
                    foreach (TreeNode childNode in e.Node.Nodes)
                    {
                        if (childNode.Checked != e.Node.Checked)
                        {
                            childNode.Checked = e.Node.Checked;
                        }
                    }
                }
                // Change parent's check mark only when a song has parent node.
                else if (e.Node.Tag is MusicFile && e.Node.Parent != null)
                {
                    // After a track changes, its album becomes checked exactly when at least one
                    // of its tracks is checked. Example: checking one track of an unchecked album
                    // checks the album but no other tracks; unchecking the last checked track
                    // unchecks the album.
                    bool parentNodeChecked = false;
                    foreach (TreeNode childNode in e.Node.Parent.Nodes)
                    {
                        if (childNode.Checked == true)
                        {
                            parentNodeChecked = true;
                            break;
                        }
                    }

                    if (e.Node.Parent.Checked != parentNodeChecked)
                    {
                        e.Node.Parent.Checked = parentNodeChecked;
                    }
                }

                // Counts are refreshed once per user-level change, after all cascading updates
                // have been made.
                this.UpdateSelectedSearchItemsCounts();
            }
            finally
            {
                // Mark as not in progress
                this.afterCheckInProgress = false;
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode albumTreeNode in this.tvSongs.Nodes)
            {
                // Checking an unchecked album raises AfterCheck, which checks all of its tracks,
                // so no inner loop is needed here.
                if (albumTreeNode.Checked == false)
                {
                    // If album is not checked, childs should not be checked no need to iterate actually check album.
                    albumTreeNode.Checked = true;
                }
                else
                {
                    // If album is checked then childs are may or may not checked.
                    foreach (TreeNode songTreeNode in albumTreeNode.Nodes)
                    {
                        // Each of these is a top-level change, so AfterCheck runs fully for it,
                        // keeping the album checked and refreshing the counts.
                        if (songTreeNode.Checked == false)
                        {
                            songTreeNode.Checked = true;
                        }
                    }
                }
            }
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode albumTreeNode in this.tvSongs.Nodes)
            {
                // Unchecking an album raises AfterCheck, which unchecks its tracks. The inner loop
                // then clears any track still checked, such as those under an album that was
                // already unchecked.
                if (albumTreeNode.Checked == true)
                {
                    albumTreeNode.Checked = false;
                }

                foreach (TreeNode songTreeNode in albumTreeNode.Nodes)
                {
                    if (songTreeNode.Checked == true)
                    {
                        songTreeNode.Checked = false;
                    }
                }
            }
        }
    }
}
