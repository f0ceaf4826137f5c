/*
 * Runs a picker dialog that lets the user drill from a main screen into the albums, tracks,
 * artists or genres held by Settings2, and collects the chosen MusicFile items in SelectedFiles.
 * The mode field drives everything. Each Show method sets mode and fills panelArea, either with
 * fixed navigation buttons (via AdjustButtons and CenterButtons) or with a shuffled grid of choice
 * buttons (via Mix and ShowChoiceButtons). ButtonClick hands the picked Tag to ProcessChoice,
 * which reads mode to decide whether to open a nested view or add files and close with
 * DialogResult.OK. currentArtist and currentGenre carry the opened item from the view that picks
 * it to the views beneath it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusicPicker.Logic;

/// <summary>
/// Dialog for picking music by albums, tracks, artists or genres
/// </summary>
internal sealed class PickerForm : Form
{
    /// <summary>
    /// Library and settings link
    /// </summary>
    private Settings2 settings;

    /// <summary>
    /// Files chosen by the user
    /// </summary>
    public List<MusicFile> SelectedFiles;

    /// <summary>
    /// Image on the item buttons
    /// </summary>
    private Image buttonImage;

    /// <summary>
    /// Current state of the dialog
    /// </summary>
    private PickerMode mode;

    /// <summary>
    /// Currently opened artist
    /// </summary>
    private LibraryState currentArtist;

    /// <summary>
    /// Currently opened genre
    /// </summary>
    private Genre currentGenre;

    /// <summary>
    /// Hosts whichever set of buttons the current view shows; every view change clears it, so
    /// controls that must survive (the fixed buttons, errorLabel) are re-parented into it when
    /// needed.
    /// </summary>
    private Panel panelArea;
    /// <summary>
    /// Shown when a view has nothing to offer; since ClearPanel detaches it, ShowErrorLabel has to
    /// put it back into panelArea as well as make it visible.
    /// </summary>
    private Label errorLabel;
    private Button albumButton;
    private Button trackButton;
    private Button artistButton;
    private Button genreButton;
    private Button playAllButton;
    /// <summary>
    /// Disposed with the form only when not null.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="settings">Library and settings link</param>
    public PickerForm(Settings2 settings)
        : base()
    {
        // Null settings is rejected up front because almost every view reads its lists or its
        // Randomizer.
        if (settings == null)
        {
            throw new ArgumentNullException("settings");
        }
        this.settings = settings;
        // SelectedFiles starts empty; in this class ProcessChoice, PlayArtist and PlayGenre only
        // ever append to it.
        this.SelectedFiles = new List<MusicFile>();
        this.mode = PickerMode.Main;
        // Non-null defaults until ProcessChoice stores a picked artist or genre.
        this.currentArtist = new LibraryState();
        this.currentGenre = new Genre();
        // InitializeComponent must run before the icon is set and before FormLoad, since it
        // creates panelArea and the fixed buttons that every other method uses.
        this.InitializeComponent();

        this.Icon = Icon.FromHandle(Resources2.bj().GetHicon());
        // Put on each choice button only when settings.DisplayIconOnButtons is set.
        this.buttonImage = Resources2.mo();
    }

    /// <summary>
    /// Wired to Load in InitializeComponent, so the first view is built after panelArea has the
    /// size applied from resources, which the layout code divides up.
    /// </summary>
    private void FormLoad(object sender, EventArgs e)
    {
        this.ShowMain();
    }

    /// <summary>
    /// Shuffles list in place: walking i from the front, it swaps position i with a position r
    /// drawn from settings.Randomizer with bounds i and list.Count, so positions before i are
    /// settled once passed. An empty list is left as is and null throws. Every view shuffles a copy
    /// of its source list, so the library collections keep their order.
    /// </summary>
    private void Mix(IList list)
    {
        if (list == null)
        {
            throw new ArgumentNullException("list");
        }

        for (int i = 0; i < list.Count; i++)
        {
            int r = this.settings.Randomizer.Next(i, list.Count);
            object o = list[i];
            list[i] = list[r];
            list[r] = o;
        }
    }

    /// <summary>
    /// Removes every control from panelArea, including the fixed navigation buttons and errorLabel,
    /// which is why AdjustButtons and ShowErrorLabel re-parent them afterwards.
    /// </summary>
    private void ClearPanel()
    {
        this.panelArea.Controls.Clear();
    }

    /// <summary>
    /// Add buttons for the items of the list to the panelArea
    /// </summary>
    /// <param name="list">Items to show</param>
    private void ShowChoiceButtons(IList list)
    {
        this.ClearPanel();

        int buttonWidth = 48;
        int buttonHeight = 48;
        int buttonHmargin = 10;
        int buttonVmargin = 10;
        int margin = 10;

        // Buttons per row and rows that fit inside a 10 pixel border, each slot being 48 pixels
        // plus a 10 pixel gap. For a 400 by 300 panel: (400-20)/58 = 6 per row and (300-20)/58 = 4
        // rows, so maximumButtonCount is 24.
        int totalPerLine = (this.panelArea.Width - margin * 2) / (buttonWidth + buttonHmargin);
        int totalLines = (this.panelArea.Height - margin * 2) / (buttonHeight + buttonVmargin);

        int maximumButtonCount = totalLines * totalPerLine;

        int itemCount = list.Count;

        int itemsPerButton;
        int requiredButtonCount;
        // More items than slots: items are grouped so that each button stands for a sub-list.
        // itemsPerButton is the ceiling of itemCount/maximumButtonCount, and requiredButtonCount
        // is then the ceiling of itemCount/itemsPerButton. With 100 items and 24 slots, 4.17 gives
        // 5 items per button and 100/5 gives 20 buttons, which can never exceed
        // maximumButtonCount.
        if (itemCount > maximumButtonCount)
        {
            double exactItemsPerButton = (double)itemCount / (double)maximumButtonCount;
            // Convert.ToInt32 rounds to nearest, so the value is bumped only when it fell below
            // the exact quotient; together this yields the ceiling (2.5 rounds to 2 and becomes 3,
            // while 2.6 rounds to 3 and stays).
            itemsPerButton = Convert.ToInt32(exactItemsPerButton);
            if ((exactItemsPerButton - itemsPerButton) > 0)
            {
                itemsPerButton++;
            }

            double exactButtonCount = (double)itemCount / (double)itemsPerButton;
            requiredButtonCount = Convert.ToInt32(exactButtonCount);
            if ((exactButtonCount - requiredButtonCount) > 0)
            {
                requiredButtonCount++;
            }
        }
        else
        {
            // One item per button; requiredButtonCount equal to itemCount is also the test used
            // later to store the bare item in Tag.
            requiredButtonCount = itemCount;
            itemsPerButton = 1;
        }

        // Rows actually used, found with the same ceiling step and capped at the rows that fit. An
        // empty list gives zero, which is raised to 1 so the vertical centring still has a row. In
        // the example, 20 buttons at 6 per row give 3.33, so 4 rows.
        double exactTotalLinesShow = (double)requiredButtonCount / (double)totalPerLine;
        int totalLinesShow = Convert.ToInt32(exactTotalLinesShow);
        if ((exactTotalLinesShow - totalLinesShow) > 0)
        {
            totalLinesShow++;
        }
        if (totalLinesShow > totalLines)
        {
            totalLinesShow = totalLines;
        }
        else if (totalLinesShow == 0)
        {
            totalLinesShow = 1;
        }

        // curd counts the buttons placed on the current row; curx and cury hold the next button's
        // top-left corner.
        int curd = 0;
        int curx = margin;
        int cury = margin;

        int itemIndex = 0;
        int buttonIndex = 0;
        while ((buttonIndex < maximumButtonCount) && (itemIndex < itemCount))
        {
            // Starting a new row: its width is a full row, or only the buttons still left for the
            // last row, so a short last row is centred too. In the example the first row holds 6
            // buttons and starts at 200 - (5*58+48)/2 = 31; the last row holds 20-18 = 2.
            if ((buttonIndex == 0) || (curd >= totalPerLine))
            {
                curd = 0;
                if ((requiredButtonCount - buttonIndex) > totalPerLine)
                {
                    curx = totalPerLine;
                }
                else
                {
                    curx = requiredButtonCount - buttonIndex;
                }

                // Center buttons on X
                curx = (this.panelArea.Width / 2) - (((curx - 1) * (buttonWidth + buttonHmargin) + buttonWidth) / 2);

                // Later rows move down one slot. The first row's top is set so the whole block of
                // totalLinesShow rows is centred: 150 - (3*58+48)/2 = 39 for 4 rows in a 300 pixel
                // panel.
                if (buttonIndex > 0)
                {
                    cury += buttonHeight + buttonVmargin;
                }
                else
                {
                    // Center buttons on Y
                    cury = (this.panelArea.Height / 2) - (((totalLinesShow - 1) * (buttonHeight + buttonVmargin) + buttonHeight) / 2);
                }

            }
            else
            {
                curx += buttonWidth + buttonHmargin;
            }

            Button button = new Button();
            button.Left = curx;
            button.Top = cury;
            button.Width = buttonWidth;
            button.Height = buttonHeight;

            // Ungrouped buttons carry the item itself. Grouped ones carry a new List of the same
            // element type holding the next itemsPerButton items, or fewer for the last button.
            // ButtonClick tells the two apart by testing Tag for IList.
            if (requiredButtonCount == itemCount)
            {
                button.Tag = list[itemIndex];
                itemIndex++;
            }
            else
            {
                int count = itemsPerButton;
                if ((itemIndex + itemsPerButton) > itemCount)
                {
                    count = itemCount - itemIndex;
                }

                // The concrete list type is checked so the sub-list keeps its element type and can
                // itself be passed back into ShowChoiceButtons.
                if (list is List<MusicFile>)
                {
                    List<MusicFile> tmpList = (List<MusicFile>)list;
                    MusicFile[] array = new MusicFile[count];
                    tmpList.CopyTo(itemIndex, array, 0, count);
                    List<MusicFile> listForButton
                        = new List<MusicFile>(array);
                    button.Tag = listForButton;
                }
                else if (list is List<MusicSelection>)
                {
                    List<MusicSelection> tmpList = (List<MusicSelection>)list;
                    MusicSelection[] array = new MusicSelection[count];
                    tmpList.CopyTo(itemIndex, array, 0, count);
                    List<MusicSelection> listForButton
                        = new List<MusicSelection>(array);
                    button.Tag = listForButton;
                }
                else if (list is List<LibraryState>)
                {
                    List<LibraryState> tmpList = (List<LibraryState>)list;
                    LibraryState[] array = new LibraryState[count];
                    tmpList.CopyTo(itemIndex, array, 0, count);
                    List<LibraryState> listForButton
                        = new List<LibraryState>(array);
                    button.Tag = listForButton;
                }
                else if (list is List<Genre>)
                {
                    List<Genre> tmpList = (List<Genre>)list;
                    Genre[] array = new Genre[count];
                    tmpList.CopyTo(itemIndex, array, 0, count);
                    List<Genre> listForButton
                        = new List<Genre>(array);
                    button.Tag = listForButton;
                }

                // May step past itemCount after the shorter last group, which ends the loop.
                itemIndex += itemsPerButton;
            }
            button.Click += new EventHandler(this.ButtonClick);
            button.TabStop = false;
            if (this.settings.DisplayIconOnButtons)
            {
                button.Image = this.buttonImage;
            }
            this.panelArea.Controls.Add(button);

            curd++;
            buttonIndex++;
        }
        // The caption shows the number of items in list, not the number of buttons.
        this.UpdateTitle(itemCount);
    }

    /// <summary>
    /// Handles choice buttons only; the fixed buttons have their own handlers. A Tag holding
    /// several items opens a new grid of just those items in the same mode, so grouping can nest
    /// level by level until single items remain. A one-item list or a bare item goes to
    /// ProcessChoice, and missing or empty Tags are ignored.
    /// </summary>
    private void ButtonClick(object sender, EventArgs e)
    {
        Button b = sender as Button;
        if (b == null)
        {
            return;
        }

        if (b.Tag == null)
        {
            return;
        }

        if (b.Tag is IList)
        {
            IList tmpList = b.Tag as IList;
            if (tmpList == null)
            {
                return;
            }

            if (tmpList.Count == 0)
            {
                return;
            }

            if (tmpList.Count > 1)
            {
                this.ShowChoiceButtons(tmpList);
            }
            else
            {
                this.ProcessChoice(tmpList[0]);
            }
        }
        else
        {
            this.ProcessChoice(b.Tag);
        }
    }

    /// <summary>
    /// Acts on a picked item according to mode. Album modes add what curSelection.ml() returns and
    /// track modes add the file; those cases fall through to DialogResult.OK, which closes a modal
    /// dialog. Artist and genre lists instead store the item in currentArtist or currentGenre, open
    /// its view and return, so the dialog stays open.
    /// </summary>
    private void ProcessChoice(object item)
    {
        if (this.mode == PickerMode.Albums)
        {
            MusicSelection curSelection = item as MusicSelection;
            this.SelectedFiles.AddRange(curSelection.ml());
        }
        else if (this.mode == PickerMode.Tracks)
        {
            MusicFile curFile = item as MusicFile;
            this.SelectedFiles.Add(curFile);
        }
        else if (this.mode == PickerMode.Artists)
        {
            this.currentArtist = item as LibraryState;
            this.ShowArtist();
            return;
        }
        else if (this.mode == PickerMode.ArtistAlbums)
        {
            MusicSelection curSelection = item as MusicSelection;
            this.SelectedFiles.AddRange(curSelection.ml());
        }
        else if (this.mode == PickerMode.ArtistTracks)
        {
            MusicFile curFile = item as MusicFile;
            this.SelectedFiles.Add(curFile);
        }
        else if (this.mode == PickerMode.Genres)
        {
            this.currentGenre = item as Genre;
            this.ShowGenre();
            return;
        }
        else if (this.mode == PickerMode.GenreAlbums)
        {
            MusicSelection curSelection = item as MusicSelection;
            this.SelectedFiles.AddRange(curSelection.ml());
        }
        else if (this.mode == PickerMode.GenreTracks)
        {
            MusicFile curFile = item as MusicFile;
            this.SelectedFiles.Add(curFile);
        }
        else if (this.mode == PickerMode.GenreArtists)
        {
            this.currentArtist = item as LibraryState;
            this.ShowArtist();
            return;
        }
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so Escape reaches the form even when a button has
    /// focus; Cancel closes a modal dialog without touching SelectedFiles.
    /// </summary>
    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }

    /// <summary>
    /// Adjust form caption
    /// </summary>
    /// <param name="filesCount">Files count</param>
    public void UpdateTitle(int filesCount)
    {
        // Picks resource keys for the singular and plural noun of the current list mode; modes
        // showing an opened artist or genre also prefix its name.
        string pluralKey;
        string singleKey;
        string name = string.Empty;
        bool withName = false;
        switch (this.mode)
        {
            case PickerMode.Albums:
                pluralKey = "Albums";
                singleKey = "Album";
                break;
            case PickerMode.Tracks:
                pluralKey = "Tracks";
                singleKey = "Track";
                break;
            case PickerMode.Artists:
                pluralKey = "Artists";
                singleKey = "Artist";
                break;
            case PickerMode.ArtistAlbums:
                pluralKey = "Albums";
                singleKey = "Album";
                name = this.currentArtist.GetName();
                withName = true;
                break;
            case PickerMode.ArtistTracks:
                pluralKey = "Tracks";
                singleKey = "Track";
                name = this.currentArtist.GetName();
                withName = true;
                break;
            case PickerMode.Genres:
                pluralKey = "Genres";
                singleKey = "Genre";
                break;
            case PickerMode.GenreAlbums:
                pluralKey = "Albums";
                singleKey = "Album";
                name = this.currentGenre.Name;
                withName = true;
                break;
            case PickerMode.GenreTracks:
                pluralKey = "Tracks";
                singleKey = "Track";
                name = this.currentGenre.Name;
                withName = true;
                break;
            case PickerMode.GenreArtists:
                pluralKey = "Artists";
                singleKey = "Artist";
                name = this.currentGenre.Name;
                withName = true;
                break;
            // Main, Artist, Genre and the play-all modes have no noun, so only the count, when
            // positive, appears after the title.
            default:
                this.AdjustFormCaption(filesCount, string.Empty);
                return;
        }

        // With no items, the name alone is passed as the postfix, giving "Music Picker - name", or
        // just "Music Picker" when name is empty.
        if (filesCount <= 0)
        {
            this.AdjustFormCaption(filesCount, name);
            return;
        }

        // A filesCount of 1 takes the singular key. For ArtistAlbums with 3 items the caption
        // becomes "Music Picker - " + name + ": 3 " + the plural resource string.
        string postfix = " " + ResourceStrings.GetResourceString(filesCount > 1 ? pluralKey : singleKey);
        if (withName)
        {
            this.AdjustFormCaption(name + ": ", filesCount, postfix);
        }
        else
        {
            this.AdjustFormCaption(filesCount, postfix);
        }
    }

    /// <summary>
    /// Adjust form caption
    /// </summary>
    /// <param name="name">Name before the count</param>
    /// <param name="filesCount">Files count</param>
    /// <param name="postfix">Postfix</param>
    private void AdjustFormCaption(string name, int filesCount, string postfix)
    {
        // A positive count gives "Music Picker - " followed by name, the count and postfix, each
        // text part only when it is not empty. Otherwise the count is left out and postfix alone
        // follows the dash, or the bare title is used when postfix is empty; name is ignored in
        // that case.
        if (filesCount > 0)
        {
            string caption = "Music Picker - ";
            if (!string.IsNullOrEmpty(name))
            {
                caption += name;
            }
            caption += filesCount;
            if (!string.IsNullOrEmpty(postfix))
            {
                caption += postfix;
            }
            this.Text = caption;
        }
        else
        {
            if (string.IsNullOrEmpty(postfix))
            {
                this.Text = "Music Picker";
            }
            else
            {
                this.Text = string.Format("Music Picker - {0}", postfix);
            }
        }
    }

    /// <summary>
    /// Same caption without a name before the count.
    /// </summary>
    private void AdjustFormCaption(int filesCount, string postfix)
    {
        this.AdjustFormCaption(string.Empty, filesCount, postfix);
    }

    /// <summary>
    /// Rebuilds the fixed navigation row. It clears panelArea, then re-parents the buttons whose
    /// Visible reads true, in the fixed order album, track, artist, genre, play all, and lays them
    /// out centred. Callers therefore set Visible first.
    /// </summary>
    private void AdjustButtons()
    {
        this.ClearPanel();

        // Get available buttons
        List<Button> availableButtons = new List<Button>();

        if (this.albumButton.Visible)
        {
            availableButtons.Add(this.albumButton);
        }

        if (this.trackButton.Visible)
        {
            availableButtons.Add(this.trackButton);
        }

        if (this.artistButton.Visible)
        {
            availableButtons.Add(this.artistButton);
        }

        if (this.genreButton.Visible)
        {
            availableButtons.Add(this.genreButton);
        }

        if (this.playAllButton.Visible)
        {
            availableButtons.Add(this.playAllButton);
        }

        // Add it to panel
        foreach (Button button in availableButtons)
        {
            button.Parent = this.panelArea;
        }

        this.CenterButtons(availableButtons.ToArray());
    }

    /// <summary>
    /// Places the buttons side by side, 75 by 48 pixels with 5 pixel gaps, centred as one row in
    /// panelArea. For 3 buttons in a 400 by 300 panel the row is 3*75+2*5 = 235 wide, so it starts
    /// at x = 200-117 = 83 and y = 150-24 = 126. A null or empty array does nothing.
    /// </summary>
    private void CenterButtons(Button[] availableButtons)
    {
        if ((availableButtons == null)
            || (availableButtons.Length == 0))
        {
            return;
        }

        int buttonWidth = 75;
        int buttonHeight = 48;
        int buttonHmargin = 5;
        int startX = (this.panelArea.Width / 2) - ((buttonWidth * availableButtons.Length) + (buttonHmargin * (availableButtons.Length - 1))) / 2;
        int startY = (this.panelArea.Height / 2) - (buttonHeight / 2);

        foreach (Button button in availableButtons)
        {
            button.Left = startX;
            button.Width = buttonWidth;
            button.Top = startY;
            button.Height = buttonHeight;
            startX = startX + buttonWidth + buttonHmargin;
        }
    }

    /// <summary>
    /// The fixed buttons mean different lists depending on the screen: the whole library from Main,
    /// or the opened artist's or genre's items from Artist or Genre. In other modes they do
    /// nothing.
    /// </summary>
    private void AlbumButtonClick(object sender, EventArgs e)
    {
        if (this.mode == PickerMode.Main)
        {
            this.ShowAlbums();
        }
        else if (this.mode == PickerMode.Artist)
        {
            this.ShowArtistAlbums();
        }
        else if (this.mode == PickerMode.Genre)
        {
            this.ShowGenreAlbums();
        }
    }

    private void TrackButtonClick(object sender, EventArgs e)
    {
        if (this.mode == PickerMode.Main)
        {
            this.ShowTracks();
        }
        else if (this.mode == PickerMode.Artist)
        {
            this.ShowArtistTracks();
        }
        else if (this.mode == PickerMode.Genre)
        {
            this.ShowGenreTracks();
        }
    }

    /// <summary>
    /// No action in Artist mode, where ShowArtist hides this button.
    /// </summary>
    private void ArtistButtonClick(object sender, EventArgs e)
    {
        if (this.mode == PickerMode.Main)
        {
            this.ShowArtists();
        }
        else if (this.mode == PickerMode.Genre)
        {
            this.ShowGenreArtists();
        }
    }

    private void GenreButtonClick(object sender, EventArgs e)
    {
        if (this.mode == PickerMode.Main)
        {
            this.ShowGenres();
        }
    }

    /// <summary>
    /// Play all appears only on the artist and genre screens, and it ends the dialog with every
    /// file of the opened item.
    /// </summary>
    private void PlayAllButtonClick(object sender, EventArgs e)
    {
        if (this.mode == PickerMode.Artist)
        {
            this.PlayArtist();
        }
        else if (this.mode == PickerMode.Genre)
        {
            this.PlayGenre();
        }
    }

    /// <summary>
    /// Hide the error label and all buttons, show the panel
    /// </summary>
    private void ResetArea()
    {
        // Does not clear panelArea itself; for list views, ShowChoiceButtons does that.
        this.errorLabel.Visible = false;
        this.panelArea.Visible = true;
        this.albumButton.Visible = false;
        this.trackButton.Visible = false;
        this.artistButton.Visible = false;
        this.genreButton.Visible = false;
        this.playAllButton.Visible = false;
    }

    private void ShowErrorLabel()
    {
        this.errorLabel.Visible = true;
        this.errorLabel.Parent = this.panelArea;
    }

    /// <summary>
    /// Main screen: each category button appears only when the library list behind it is non-empty,
    /// and errorLabel appears when all four lists are empty.
    /// </summary>
    private void ShowMain()
    {
        this.errorLabel.Visible = false;
        this.panelArea.Visible = true;
        this.albumButton.Visible = this.settings.Albums.Count > 0;
        this.trackButton.Visible = this.settings.Tracks.Count > 0;
        this.artistButton.Visible = this.settings.Artists.Count > 0;
        this.genreButton.Visible = this.settings.Genres.Count > 0;
        this.playAllButton.Visible = false;

        this.AdjustButtons();
        this.AdjustFormCaption(0, string.Empty);

        this.mode = PickerMode.Main;

        if ((this.settings.Albums.Count == 0)
            && (this.settings.Tracks.Count == 0)
            && (this.settings.Artists.Count == 0)
            && (this.settings.Genres.Count == 0))
        {
            this.ShowErrorLabel();
        }
    }

    /// <summary>
    /// Every list view follows this pattern: ResetArea, then set mode before ShowChoiceButtons so
    /// that UpdateTitle picks the right words, then shuffle a copy of the source and lay it out, or
    /// show errorLabel when the source is empty.
    /// </summary>
    private void ShowAlbums()
    {
        this.ResetArea();

        this.mode = PickerMode.Albums;

        if (this.settings.Albums.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicSelection> list = new List<MusicSelection>(this.settings.Albums);
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    private void ShowTracks()
    {
        this.ResetArea();

        this.mode = PickerMode.Tracks;

        if (this.settings.Tracks.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicFile> list = new List<MusicFile>(this.settings.Tracks);
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Only artists with at least one entry from GetFolders are offered; if none qualify,
    /// errorLabel is shown even though the library list is non-empty.
    /// </summary>
    private void ShowArtists()
    {
        this.ResetArea();

        this.mode = PickerMode.Artists;

        if (this.settings.Artists.Count == 0)
        {
            this.ShowErrorLabel();
            return;
        }

        List<LibraryState> list = new List<LibraryState>();
        foreach (LibraryState curArtist in this.settings.Artists)
        {
            if (curArtist.GetFolders().Count > 0)
            {
                list.Add(curArtist);
            }
        }

        if (list.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Screen for currentArtist: the album button appears when it has folders, and the track and
    /// play-all buttons when it has files. The caption is its name with no count, through the
    /// zero-count path of AdjustFormCaption.
    /// </summary>
    private void ShowArtist()
    {
        this.errorLabel.Visible = false;
        this.panelArea.Visible = true;
        this.albumButton.Visible = this.currentArtist.GetFolders().Count > 0;
        this.trackButton.Visible = this.currentArtist.GetFiles().Count > 0;
        this.artistButton.Visible = false;
        this.genreButton.Visible = false;
        this.playAllButton.Visible = this.currentArtist.GetFiles().Count > 0;

        this.AdjustButtons();
        this.AdjustFormCaption(0, this.currentArtist.GetName());

        this.mode = PickerMode.Artist;

        if ((this.currentArtist.GetFolders().Count == 0)
            && (this.currentArtist.GetFiles().Count == 0))
        {
            this.ShowErrorLabel();
        }
    }

    private void ShowArtistAlbums()
    {
        this.ResetArea();

        this.mode = PickerMode.ArtistAlbums;

        if (this.currentArtist.GetFolders().Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicSelection> list = new List<MusicSelection>(this.currentArtist.GetFolders());
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    private void ShowArtistTracks()
    {
        this.ResetArea();

        this.mode = PickerMode.ArtistTracks;

        if (this.currentArtist.GetFiles().Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicFile> list = new List<MusicFile>(this.currentArtist.GetFiles());
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Adds all of currentArtist's files in their stored order, unshuffled, and closes with OK.
    /// </summary>
    private void PlayArtist()
    {
        this.ResetArea();

        this.mode = PickerMode.ArtistPlayAll;

        if (this.currentArtist.GetFiles().Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            this.SelectedFiles.AddRange(this.currentArtist.GetFiles());
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// A genre qualifies only with at least one album; the inner loop then stops at the first of
    /// its artists with no folders and leaves the genre out.
    /// </summary>
    private void ShowGenres()
    {
        this.ResetArea();

        this.mode = PickerMode.Genres;

        if (this.settings.Genres.Count == 0)
        {
            this.ShowErrorLabel();
            return;
        }

        List<Genre> list = new List<Genre>();
        foreach (Genre curGenre in this.settings.Genres)
        {
            if (curGenre.Albums.Count > 0)
            {
                // Skip genres with an artist without albums
                LibraryState emptyArtist = null;
                foreach (LibraryState curArtist in curGenre.Artists)
                {
                    if (curArtist.GetFolders().Count == 0)
                    {
                        emptyArtist = curArtist;
                        break;
                    }
                }

                if (emptyArtist == null)
                {
                    list.Add(curGenre);
                }
            }
        }

        if (list.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Like ShowArtist but for currentGenre, which also offers its artists. Picking one goes
    /// through GenreArtists to ShowArtist, so the artist screen then works on that artist's whole
    /// content, not only this genre's.
    /// </summary>
    private void ShowGenre()
    {
        this.errorLabel.Visible = false;
        this.panelArea.Visible = true;
        this.albumButton.Visible = this.currentGenre.Albums.Count > 0;
        this.trackButton.Visible = this.currentGenre.Tracks.Count > 0;
        this.artistButton.Visible = this.currentGenre.Artists.Count > 0;
        this.genreButton.Visible = false;
        this.playAllButton.Visible = this.currentGenre.Tracks.Count > 0;

        this.AdjustButtons();
        this.AdjustFormCaption(0, this.currentGenre.Name);

        this.mode = PickerMode.Genre;

        if ((this.currentGenre.Albums.Count == 0)
            && (this.currentGenre.Tracks.Count == 0)
            && (this.currentGenre.Artists.Count == 0))
        {
            this.ShowErrorLabel();
        }
    }

    private void ShowGenreAlbums()
    {
        this.ResetArea();

        this.mode = PickerMode.GenreAlbums;

        if (this.currentGenre.Albums.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicSelection> list = new List<MusicSelection>(this.currentGenre.Albums);
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    private void ShowGenreTracks()
    {
        this.ResetArea();

        this.mode = PickerMode.GenreTracks;

        if (this.currentGenre.Tracks.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<MusicFile> list = new List<MusicFile>(this.currentGenre.Tracks);
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Adds the genre's tracks in stored order and closes with OK.
    /// </summary>
    private void PlayGenre()
    {
        this.ResetArea();

        this.mode = PickerMode.GenrePlayAll;

        if (this.currentGenre.Tracks.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            this.SelectedFiles.AddRange(this.currentGenre.Tracks);
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Unlike ShowArtists, these artists are not filtered by their folders.
    /// </summary>
    private void ShowGenreArtists()
    {
        this.ResetArea();

        this.mode = PickerMode.GenreArtists;

        if (this.currentGenre.Artists.Count == 0)
        {
            this.ShowErrorLabel();
        }
        else
        {
            List<LibraryState> list = new List<LibraryState>(this.currentGenre.Artists);
            this.Mix(list);
            this.ShowChoiceButtons(list);
        }
    }

    /// <summary>
    /// Standard form disposal: the designer container is released only when disposing from code.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ((disposing) && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the panel, label and fixed buttons, applies sizes, texts and positions from the
    /// form's resources, and wires the click, Load and KeyDown handlers; KeyPreview lets
    /// FormKeyDown see keys first.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickerForm));
        this.panelArea = new System.Windows.Forms.Panel();
        this.errorLabel = new System.Windows.Forms.Label();
        this.playAllButton = new System.Windows.Forms.Button();
        this.genreButton = new System.Windows.Forms.Button();
        this.artistButton = new System.Windows.Forms.Button();
        this.trackButton = new System.Windows.Forms.Button();
        this.albumButton = new System.Windows.Forms.Button();
        this.panelArea.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelArea
        // 
        this.panelArea.Controls.Add(this.playAllButton);
        this.panelArea.Controls.Add(this.genreButton);
        this.panelArea.Controls.Add(this.artistButton);
        this.panelArea.Controls.Add(this.trackButton);
        this.panelArea.Controls.Add(this.albumButton);
        this.panelArea.Controls.Add(this.errorLabel);
        resources.ApplyResources(this.panelArea, "panelArea");
        this.panelArea.Name = "panelArea";
        // 
        // errorLabel
        // 
        resources.ApplyResources(this.errorLabel, "errorLabel");
        this.errorLabel.Name = "errorLabel";
        // 
        // playAllButton
        // 
        resources.ApplyResources(this.playAllButton, "playAllButton");
        this.playAllButton.Name = "playAllButton";
        this.playAllButton.UseVisualStyleBackColor = true;
        this.playAllButton.Click += new System.EventHandler(this.PlayAllButtonClick);
        // 
        // genreButton
        // 
        resources.ApplyResources(this.genreButton, "genreButton");
        this.genreButton.Name = "genreButton";
        this.genreButton.UseVisualStyleBackColor = true;
        this.genreButton.Click += new System.EventHandler(this.GenreButtonClick);
        // 
        // artistButton
        // 
        resources.ApplyResources(this.artistButton, "artistButton");
        this.artistButton.Name = "artistButton";
        this.artistButton.UseVisualStyleBackColor = true;
        this.artistButton.Click += new System.EventHandler(this.ArtistButtonClick);
        // 
        // trackButton
        // 
        resources.ApplyResources(this.trackButton, "trackButton");
        this.trackButton.Name = "trackButton";
        this.trackButton.UseVisualStyleBackColor = true;
        this.trackButton.Click += new System.EventHandler(this.TrackButtonClick);
        // 
        // albumButton
        // 
        resources.ApplyResources(this.albumButton, "albumButton");
        this.albumButton.Name = "albumButton";
        this.albumButton.UseVisualStyleBackColor = true;
        this.albumButton.Click += new System.EventHandler(this.AlbumButtonClick);
        // 
        // PickerForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelArea);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PickerForm";
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        this.panelArea.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
