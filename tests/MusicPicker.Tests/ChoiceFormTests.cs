/*
 * Drives ChoiceForm through its buttons against a small tagged library and checks window titles,
 * the offered choice buttons and the tracks handed back. Library writes two Rock songs on Ann's
 * album First and one Jazz song on Bob's album Second, then scans them. Open shows a form and lets
 * it settle, and Choices reads the buttons it offers. The last test runs a pick from MainForm,
 * with Dialogs driving the modal ChoiceForm, and checks what lands in the playlist.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;
using Xunit;

public class ChoiceFormTests : TempHome
{
    Core Library()
    {
        // Titles, artists, albums, genres and track numbers here are the values the assertions
        // below look for.
        Mp3("first", "One", "Ann", "First", "Rock", 1);
        Mp3("first", "Two", "Ann", "First", "Rock", 2);
        Mp3("second", "Three", "Bob", "Second", "Jazz", 1);
        return ScannedCore();
    }

    static ChoiceForm Open(Core core)
    {
        ChoiceForm form = new ChoiceForm(core);
        form.Show();
        // Lets the form handle the messages queued by Show before the test clicks anything.
        Application.DoEvents();
        return form;
    }

    static List<Button> Choices(ChoiceForm form)
    {
        // Only buttons with a Tag count as choices; the Tag holds what the button picks, such as a
        // MusicAlbum, MusicArtist, MusicGenre or a list of tracks.
        return Private.Get<Panel>(form, "pnlButtons").Controls.OfType<Button>().Where(b => b.Tag != null).ToList();
    }

    [Fact]
    public void RandomAlbumSongArtistAndGenre()
    {
        Core core = Library();

        ChoiceForm form = Open(core);
        Private.Click(form, "btnRandom");
        Private.Click(form, "btnPickAlbum");
        // Two albums in the library give a title ending in "2 Albums"; clicking First must end the
        // dialog with OK and return its songs in track-number order.
        Assert.Equal("Music Picker - 2 Albums", form.Text);
        Button album = Choices(form).Single(b => ((MusicAlbum)b.Tag).Name == "First");
        album.PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal(new[] { "One", "Two" }, form.Tracks.Select(t => t.TrackName));

        form = Open(core);
        Private.Click(form, "btnRandom");
        Private.Click(form, "btnPickArtist");
        // Choosing an artist narrows the form to that artist instead of closing it.
        Choices(form).Single(b => ((MusicArtist)b.Tag).Name == "Ann").PerformClick();
        Assert.Equal("Music Picker - Ann", form.Text);
        // btnPickAll hands back all of Ann's songs in an order the test does not fix, hence the
        // sort.
        Private.Click(form, "btnPickAll");
        Assert.Equal(new[] { "One", "Two" }, form.Tracks.Select(t => t.TrackName).OrderBy(n => n));

        form = Open(core);
        Private.Click(form, "btnRandom");
        Private.Click(form, "btnPickGenre");
        Choices(form).Single(b => ((MusicGenre)b.Tag).Name == "Jazz").PerformClick();
        Private.Click(form, "btnPickArtist");
        // Genre Jazz, then artists: the title names the genre and counts one artist, Bob, so
        // Single finds the only button.
        Assert.Equal("Music Picker - Jazz: 1 Artist", form.Text);
        Choices(form).Single().PerformClick();
        Private.Click(form, "btnPickSong");
        Choices(form).Single().PerformClick();
        Assert.Equal("Three", form.Tracks.Single().TrackName);
    }

    [Fact]
    public void RandomListsComeInAnyOrder()
    {
        Core core = Library();
        HashSet<string> first = new HashSet<string>();
        // Each of the twenty openings must be able to lead with either album; if the shuffle is
        // fair, the chance of the same album leading all twenty times is 2 × 0.5^20, about two in
        // a million.
        for (int i = 0; i < 20; i++)
        {
            ChoiceForm form = Open(core);
            Private.Click(form, "btnRandom");
            Private.Click(form, "btnPickAlbum");
            first.Add(((MusicAlbum)Choices(form)[0].Tag).Name);
            form.Dispose();
        }
        Assert.Equal(2, first.Count);
    }

    [Fact]
    public void LongListIsGroupedOnButtons()
    {
        for (uint i = 1; i <= 61; i++) Mp3("many", "Song " + i, "Ann", "Many", "Rock", i);
        ChoiceForm form = Open(ScannedCore());
        Private.Click(form, "btnRandom");
        Private.Click(form, "btnPickSong");

        List<Button> groups = Choices(form);
        Assert.Equal("Music Picker - 61 Songs", form.Text);
        // 61 songs do not get one button each: 30 buttons of two songs and one button of one song
        // make 31, and every button must lie inside the panel.
        Assert.Equal(31, groups.Count);
        Assert.All(groups, b => Assert.InRange(((List<MusicFile>)b.Tag).Count, 1, 2));
        Assert.True(groups.All(b => Private.Get<Panel>(form, "pnlButtons").ClientRectangle.Contains(b.Bounds)));

        // A two-song group opens as its own list, and a click there returns a single track.
        groups.First(b => ((List<MusicFile>)b.Tag).Count == 2).PerformClick();
        Assert.Equal("Music Picker - 2 Songs", form.Text);
        Choices(form).First().PerformClick();
        Assert.Single(form.Tracks);
    }

    [Fact]
    public void EmptyLibraryShowsTheLabelAndEscCancels()
    {
        ChoiceForm form = Open(ScannedCore());
        // An empty library shows the hint label and hides the random choice; Escape still cancels
        // the form.
        Assert.True(Private.Get<Label>(form, "lblNoItemsInfo").Visible);
        Assert.False(Private.Get<Button>(form, "btnRandom").Visible);

        Private.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
        Assert.Equal(DialogResult.Cancel, form.DialogResult);
    }

    [Fact]
    public void SearchChecksAndHandsBackSongs()
    {
        ChoiceForm form = Open(Library());
        Private.Click(form, "btnSearch");
        Assert.True(Private.Get<Panel>(form, "pnlSearch").Visible);
        TreeView tree = Private.Get<TreeView>(form, "tvSongs");
        StatusStrip status = Private.Get<StatusStrip>(form, "statusStrip");
        System.Func<string, string> value = name => status.Items[name].Text;

        // Padded, mixed-case words must still find Ann's Rock album, and only that album.
        Private.Get<TextBox>(form, "tbSearchText").Text = " ann  ROCK ";
        Private.Click(form, "btnStartSearch");
        TreeNode album = tree.Nodes.Cast<TreeNode>().Single();
        // The generated files last about 2.6 s each (CoreTests expects 2500 to 2700 ms), so the
        // two songs total about 5.2 s, shown as 0:05.
        Assert.StartsWith("First - Ann - 2 Songs - 0:05 - Genre: Rock", album.Text);
        Assert.Equal(new[] { "1", "2", "0:05" }, new[] { value("tsslTotalAlbumCountValue"), value("tsslTotalTrackCountValue"), value("tsslTotalTimeValue") });

        album.Checked = true;
        // Checking the album node checks every song under it.
        Assert.True(album.Nodes.Cast<TreeNode>().All(n => n.Checked));
        album.Nodes[0].Checked = false;
        // With the first song unchecked, one album, one track and about 2.6 s stay selected, shown
        // as 0:03.
        Assert.Equal(new[] { "1", "1", "0:03" }, new[] { value("tsslSelectedAlbumCountValue"), value("tsslSelectedTrackCountValue"), value("tsslSelectedTimeValue") });
        Private.Click(form, "btnDeselectAll");
        // With nothing checked the OK button is disabled.
        Assert.False(Private.Get<Button>(form, "btnSearchOK").Enabled);
        Private.Click(form, "btnSelectAll");
        Assert.Equal("2", value("tsslSelectedTrackCountValue"));

        Private.Get<TextBox>(form, "tbSearchText").Text = "two";
        Private.Click(form, "btnStartSearch");
        // The new search leaves only Two in the tree, so checking its first node hands back just
        // that song.
        tree.Nodes[0].Checked = true;
        Private.Click(form, "btnSearchOK");
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal("Two", form.Tracks.Single().TrackName);
    }

    [Fact]
    public void PickLandsInThePlaylist()
    {
        Core core = Library();
        using (MainForm main = new MainForm(core))
        using (Dialogs dialogs = new Dialogs())
        {
            main.Show();
            Application.DoEvents();
            // OnDialog runs on each dialog the main form opens, here picking a random song.
            dialogs.OnDialog = dialog =>
            {
                Private.Click(dialog, "btnRandom");
                Private.Click(dialog, "btnPickSong");
                Choices((ChoiceForm)dialog).First().PerformClick();
            };
            Private.Click(main, "tsbPickMusic");

            ListView playlist = Private.Get<ListView>(main, "lvPlaylist");
            Assert.Single(playlist.Items);
            // MusicFile does not override Equals, so Contains demands one of the core's own track
            // objects.
            Assert.Contains(((TrackListViewItem)playlist.Items[0]).Track, core.Tracks);
            Assert.Equal("1", Private.Get<StatusStrip>(main, "statusStrip").Items["tsslTotalTrackCountValue"].Text);

            string one = core.Tracks.Single(t => t.TrackName == "One").FileLocation;
            // Album First now has a missing file, so the main form must report that file and add
            // only Two, after the first pick's item: two items in all.
            System.IO.File.Delete(one);
            dialogs.OnDialog = dialog =>
            {
                Private.Click(dialog, "btnRandom");
                Private.Click(dialog, "btnPickAlbum");
                Choices((ChoiceForm)dialog).Single(b => ((MusicAlbum)b.Tag).Name == "First").PerformClick();
            };
            Private.Click(main, "tsbPickMusic");
            Assert.StartsWith("The file \"" + one + "\" was not found.", dialogs.Messages.Single());
            Assert.Equal(2, playlist.Items.Count);
            Assert.Equal("Two", ((TrackListViewItem)playlist.Items[1]).Track.TrackName);
        }
    }
}
