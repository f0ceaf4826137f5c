/*
 * Drives MainForm through its private controls and protected event methods, reached with the
 * Private helper, to test editing the playlist, reading and writing m3u files, playing, starting
 * up and opening help links. Programs that the form starts are replaced by small shell scripts
 * made by Recorder, which append their arguments to a file. The tests then poll that file for a
 * bounded time, because the form launches the programs without waiting for them. XdgOpen puts such
 * a script named xdg-open first on PATH and restores PATH afterward.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;
using Xunit;

public class MainFormTests : TempHome
{
    /// <summary>
    /// Application.DoEvents lets the window messages that Show leaves pending be handled before the
    /// test acts on the form.
    /// </summary>
    MainForm Open(Core core)
    {
        MainForm form = new MainForm(core);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static ListView List(MainForm form)
    {
        return Private.Get<ListView>(form, "lvPlaylist");
    }

    static string[] Titles(MainForm form)
    {
        // Gives the track names in display order; every item must be a TrackListViewItem, or the
        // cast throws.
        return List(form).Items.Cast<TrackListViewItem>().Select(i => i.Track.TrackName).ToArray();
    }

    static string Status(MainForm form, string name)
    {
        return Private.Get<StatusStrip>(form, "statusStrip").Items[name].Text;
    }

    static void Drop(Control target, IDataObject data, Point screen)
    {
        // Calls OnDragDrop directly with key state 0 and all effects allowed, so no real mouse
        // drag is needed; the point is in screen coordinates.
        Private.Call(target, "OnDragDrop", new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.All));
    }

    /// <summary>
    /// Writes a program that appends the arguments it is given to a file.
    /// </summary>
    static void Recorder(string program, string calls)
    {
        // Each launch of the script appends one line with all its arguments, so tests can count
        // launches by counting lines.
        File.WriteAllText(program, "#!/bin/sh\necho \"$@\" >> \"" + calls + "\"\n");
        // WaitForExit makes sure the script is executable before anything starts it.
        Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
    }

    static void Select(MainForm form, params int[] indices)
    {
        ListView list = List(form);
        // Clearing first makes the given indices the whole selection; with no indices, nothing
        // stays selected.
        list.SelectedItems.Clear();
        foreach (int i in indices) list.Items[i].Selected = true;
    }

    [Fact]
    public void EditingThePlaylist()
    {
        Mp3("a", "One", "Ann", "First", "Rock", 1);
        Mp3("a", "Two", "Ann", "First", "Rock", 2);
        Mp3("a", "Three", "Ann", "First", "Rock", 3);
        Mp3("a", "Four", "Ann", "First", "Rock", 4);
        MainForm form = Open(ScannedCore());
        ListView list = List(form);
        // Dropping the music folder adds the four files in it.
        Drop(list, new DataObject(DataFormats.FileDrop, new[] { Music }), Point.Empty);
        Assert.Equal(4, list.Items.Count);
        Assert.Equal("4", Status(form, "tsslTotalTrackCountValue"));
        Assert.Equal("0:10", Status(form, "tsslTotalTimeValue"));

        Select(form);
        Private.Call(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
        Assert.Equal("4", Status(form, "tsslSelectedTrackCountValue"));
        Select(form, 0);
        Private.Click(form, "tsmiInvertSelection");
        // Inverting a selection of item 0 among four items selects items 1, 2 and 3.
        Assert.Equal(new[] { 1, 2, 3 }, list.SelectedIndices.Cast<int>());
        Assert.Equal("0:08", Status(form, "tsslSelectedTimeValue"));
        string[] before = Titles(form);
        Private.Click(form, "tsbReversePlaylist");
        // Only the selected items are reversed in their places: with 0 unselected and 1 to 3
        // selected, [a,b,c,d] becomes [a,d,c,b].
        Assert.Equal(new[] { before[0], before[3], before[2], before[1] }, Titles(form));
        Private.Click(form, "tsmiShufflePlaylist");
        // Shuffle also leaves the unselected first item in place; the sorted comparison checks
        // that no track was lost or doubled.
        Assert.Equal(before[0], Titles(form)[0]);
        Assert.Equal(before.OrderBy(t => t), Titles(form).OrderBy(t => t));

        before = Titles(form);
        Select(form, 0);
        Rectangle target = list.Items[2].Bounds;
        // Dropping item 0 on the top left corner of item 2 moves it there: [a,b,c,d] becomes
        // [b,c,a,d].
        Drop(list, new DataObject(list.SelectedItems), list.PointToScreen(new Point(target.X + 2, target.Y + 2)));
        Assert.Equal(new[] { before[1], before[2], before[0], before[3] }, Titles(form));

        Select(form, 0);
        // The Delete key, the menu item and the toolbar button each remove the selection, and the
        // next item is selected each time: [b,c,a,d] goes to [c,a,d], then [a,d], then [d].
        Private.Call(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        Private.Click(form, "tsmiRemoveFile");
        Private.Click(form, "tsbRemoveFile");
        Assert.Equal(new[] { before[3] }, Titles(form));
        Assert.Equal("1", Status(form, "tsslTotalTrackCountValue"));
    }

    [Fact]
    public void PlaylistFilesOpenAndSave()
    {
        string one = Mp3("a", "One", "Ann", "First", "Rock", 1);
        string two = Mp3("b", "Two", "Bob", "Second", "Jazz", 1);
        string m3u = Path.Combine(Music, "list.m3u");
        // The list holds a header line, an info line, a path relative to the list's folder and an
        // absolute path.
        File.WriteAllLines(m3u, new[] { "#EXTM3U", "#EXTINF:3,Ann - One", "a/One.mp3", two });
        MainForm form = Open(ScannedCore());

        // The list expands to its two tracks, the dropped track follows, and the missing file adds
        // nothing, which gives One, Two, One.
        Drop(List(form), new DataObject(DataFormats.FileDrop, new[] { m3u, one, Path.Combine(Music, "gone.mp3") }), Point.Empty);
        Assert.Equal(new[] { "One", "Two", "One" }, Titles(form));
        // The relative entry "a/One.mp3" is resolved against the folder of the list into the full
        // path.
        Assert.Equal(one, ((TrackListViewItem)List(form).Items[0]).Track.FileLocation);

        string saved = Path.Combine(Root, "saved.m3u");
        form.SavePlaylistAsM3U(saved);
        // Saving writes only absolute paths, one per line, with no header or info lines.
        Assert.Equal(new[] { one, two, one }, File.ReadAllLines(saved));
    }

    [Fact]
    public void PlayRunsTheCustomPlayerWithThePlaylist()
    {
        string one = Mp3("a", "One", "Ann", "First", "Rock", 1);
        Core core = ScannedCore();
        string player = Path.Combine(Root, "player.sh");
        string given = Path.Combine(Root, "given.txt");
        Recorder(player, given);
        core.PlayerUsage = PlayerUsage.Custom;
        // A player path that does not exist comes first, so Play has to report it.
        core.CustomPlayerPath = player + ".gone";
        core.CustomPlayerCommandLine = "--list %m3u";
        MainForm form = Open(core);
        Drop(List(form), new DataObject(DataFormats.FileDrop, new[] { one }), Point.Empty);

        using (Dialogs dialogs = new Dialogs())
        {
            Private.Click(form, "tsbPlayPlaylist");
            Assert.Equal("The custom media player \"" + player + ".gone\" was not found.\r\n\"Tools > Options > Play\"", dialogs.Messages.Single());
        }

        core.CustomPlayerPath = player;
        Private.Click(form, "tsmiPlayPlaylist");
        string playlist = Path.Combine(AppData, "MusicPicker.m3u");
        // The player runs on its own, so the test waits up to about five seconds for its record.
        for (int i = 0; i < 100 && !File.Exists(given); i++) Thread.Sleep(50);
        // "%m3u" in the command line is replaced by the path of MusicPicker.m3u in the app data
        // folder.
        Assert.Equal("--list " + playlist, File.ReadAllText(given).Trim());
        Assert.Equal(new[] { one }, File.ReadAllLines(playlist));
    }

    [Fact]
    public void StartReopensTheTemporaryPlaylist()
    {
        string one = Mp3("a", "One", "Ann", "First", "Rock", 1);
        Core core = ScannedCore();
        string temporary = Path.Combine(AppData, Core.TmpM3UPlaylistFileName);
        File.WriteAllLines(temporary, new[] { one });

        MainForm form = Open(core);

        Assert.Equal(new[] { "One" }, Titles(form));
        // On start the temporary playlist is loaded and then deleted, and Play is enabled for its
        // tracks.
        Assert.False(File.Exists(temporary));
        Assert.True(Private.Get<ToolStripButton>(form, "tsbPlayPlaylist").Enabled);
    }

    [Fact]
    public void StartWithoutFolderOpensOptions()
    {
        using (Dialogs dialogs = new Dialogs())
        {
            string opened = null;
            // Each dialog is recorded by its type name and then cancelled, so the test does not
            // block.
            dialogs.OnDialog = dialog => { opened = dialog.GetType().Name; dialog.DialogResult = DialogResult.Cancel; };
            MainForm form = Open(new Core());
            // The options dialog opens some time after Show, so messages are pumped for up to
            // about two seconds.
            for (int i = 0; i < 40 && opened == null; i++) { Thread.Sleep(50); Application.DoEvents(); }
            Assert.Equal("OptionsForm", opened);
        }
    }

    [Fact]
    public void HelpOpensFeedbackAndAbout()
    {
        MainForm form = Open(ScannedCore());
        using (Dialogs dialogs = new Dialogs())
        {
            string feedback = null, version = null;
            dialogs.OnDialog = dialog =>
            {
                if (dialog is GiveFeedbackForm) feedback = Private.Get<LinkLabel>(dialog, "lnkEmail").Text;
                else version = Private.Get<Label>(dialog, "lblProductVersion").Text;
                dialog.DialogResult = DialogResult.Cancel;
            };
            Private.Click(form, "tsmiFeedback");
            Private.Click(form, "tsmiAbout");
            Assert.Equal("contact@author.example", feedback);
            Assert.Equal("Version: 1.0.0", version);
        }
    }

    /// <summary>
    /// Runs the action with a recording xdg-open on PATH and returns what it was given.
    /// </summary>
    string[] XdgOpen(int expected, Action action)
    {
        string bin = Path.Combine(Root, "bin"), calls = Path.Combine(Root, "calls.txt");
        Directory.CreateDirectory(bin);
        Recorder(Path.Combine(bin, "xdg-open"), calls);
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            action();
            // Waits until the expected number of launches is recorded; the lines are sorted so
            // that the result does not depend on launch order.
            for (int i = 0; i < 100 && (!File.Exists(calls) || File.ReadAllLines(calls).Length < expected); i++) Thread.Sleep(50);
            return File.ReadAllLines(calls).OrderBy(l => l).ToArray();
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
    }

    [Fact]
    public void PlayWithDefaultPlayerAndDoubleClickHandTheirTargetsOn()
    {
        string one = Mp3("a", "One", "Ann", "First", "Rock", 1);
        MainForm form = Open(ScannedCore());
        Drop(List(form), new DataObject(DataFormats.FileDrop, new[] { one }), Point.Empty);

        string[] given = XdgOpen(2, () =>
        {
            Private.Click(form, "tsbPlayPlaylist");
            // Play hands the temporary m3u to xdg-open, and a double click on the list hands over
            // the folder of the track.
            Private.Call(List(form), "OnDoubleClick", EventArgs.Empty);
        });

        Assert.Equal(new[] { Path.Combine(AppData, "MusicPicker.m3u"), Path.GetDirectoryName(one) }.OrderBy(l => l), given);
        Assert.Equal(new[] { one }, File.ReadAllLines(Path.Combine(AppData, "MusicPicker.m3u")));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Core core = ScannedCore();
        MainForm form = Open(core);
        AboutForm about = new AboutForm(core);
        GiveFeedbackForm feedback = new GiveFeedbackForm();

        string[] given = XdgOpen(8, () =>
        {
            // The four menu items, the three links of the about form and the link of the feedback
            // form give the eight expected launches.
            foreach (string item in new[] { "tsmiFacebook", "tsmiMusicPickeriOs", "tsmiMusicPickerAndroid", "tsmiFanShop" }) Private.Click(form, item);
            foreach (string link in new[] { "linkWelmeraWeb", "linkWelmeraEmail", "linkVisualPharm" })
                Private.Call(Private.Get<LinkLabel>(about, link), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Private.Call(Private.Get<LinkLabel>(feedback, "lnkEmail"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        });

        Assert.Equal(8, given.Length);
        Assert.Contains("http://www.mp-homepage.example/mp_ios.html", given);
        Assert.Contains("http://www.mp-homepage.example/mp_android.html", given);
        Assert.Contains("http://www.mp-homepage.example/mp_fan_shop.html", given);
        Assert.Contains("mailto:contact@author.example", given);
        // The feedback link adds a subject with the program version after the address.
        Assert.Contains(given, l => l.StartsWith("mailto:contact@author.example?subject=Feedback Music Picker v"));
    }
}
