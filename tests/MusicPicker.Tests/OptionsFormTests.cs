using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;
using Xunit;

public class OptionsFormTests : TempHome
{
    MainForm main;

    OptionsForm Open(Core core)
    {
        main = new MainForm(core);
        OptionsForm form = new OptionsForm(core, main);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static void Drop(Control target, params string[] paths)
    {
        DataObject data = new DataObject(DataFormats.FileDrop, paths);
        Private.Call(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    [Fact]
    public void FoldersAddRemoveAndScanOnOK()
    {
        Mp3("a", "One", "Ann", "First", "Rock", 1);
        string other = Path.Combine(Root, "other");
        Directory.CreateDirectory(other);
        Core core = new Core();
        OptionsForm form = Open(core);
        ListView dirs = Private.Get<ListView>(form, "lvDirs");

        Drop(dirs, Music, other, Path.Combine(Root, "missing"));
        Assert.Equal(new[] { Music, other }, form.NewCore.DirectoryList);
        dirs.SelectedItems.Clear();
        dirs.Items[1].Selected = true;
        Private.Call(dirs, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { Music }, form.NewCore.DirectoryList);
        Assert.Empty(core.DirectoryList);

        using (Dialogs dialogs = new Dialogs())
        {
            Private.Get<TextBox>(form, "tbFileExtensions").Text = "";
            Private.Click(form, "btnOK");
            Assert.Equal(new[] { "Enter at least one file extension." }, dialogs.Messages);

            Private.Get<TextBox>(form, "tbFileExtensions").Text = "mp3";
            Private.Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        Assert.Equal("One", form.NewCore.Tracks.Single().TrackName);
        Core saved = new Core();
        saved.LoadOptions();
        Assert.Equal(new[] { Music }, saved.DirectoryList);
        Assert.Equal("First", saved.Albums.Single().Name);
    }

    [Fact]
    public void CancelStopsTheScan()
    {
        Directory.CreateDirectory(Path.Combine(Music, "z"));
        string fifo = Path.Combine(Music, "block.mp3");
        Process.Start("mkfifo", "\"" + fifo + "\"").WaitForExit();
        Core core = new Core();
        core.DirectoryList.Add(Music);
        OptionsForm form = Open(core);

        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnDialog = progress =>
            {
                Assert.Equal("Scanning the music folders", progress.Text);
                Private.Click(progress, "btnCancel");
                File.WriteAllText(fifo, ""); // lets the scan read on until it sees the cancel
            };
            Assert.False((bool)Private.Call(form, "ScanDirectories"));
        }
        Assert.Empty(form.NewCore.Albums);

        string library = WriteiTunesLibrary();
        string content = File.ReadAllText(library);
        File.Delete(library);
        Process.Start("mkfifo", "\"" + library + "\"").WaitForExit();
        form = Open(core);
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnDialog = progress =>
            {
                Assert.Equal("Scanning the iTunes library", progress.Text);
                Private.Click(progress, "btnCancel");
                File.WriteAllText(library, content);
            };
            Assert.False((bool)Private.Call(form, "ScaniTunes"));
        }
        BackgroundWorker worker = Private.Get<BackgroundWorker>(form, "bgwScaniTunes");
        for (int i = 0; i < 100 && worker.IsBusy; i++) { Thread.Sleep(50); Application.DoEvents(); }
        Assert.Empty(form.NewCore.Tracks);
    }

    [Fact]
    public void ScaniTunesShowsEachError()
    {
        OptionsForm form = Open(new Core());
        Private.Get<RadioButton>(form, "rbtnMusicSourceiTunes").PerformClick();
        string prefs = Path.Combine(iTunesFolder, "iTunesPrefs.xml");

        using (Dialogs dialogs = new Dialogs())
        {
            Private.Click(form, "btnScaniTunes");
            Directory.CreateDirectory(iTunesFolder);
            Private.Click(form, "btnScaniTunes");
            WriteiTunesPrefs("");
            File.WriteAllText(prefs, File.ReadAllText(prefs).Replace("Location:1", "Location:2"));
            Private.Click(form, "btnScaniTunes");
            WriteiTunesPrefs("<string>no data</string>");
            Private.Click(form, "btnScaniTunes");
            string library = WriteiTunesLibrary();
            File.Move(library, library + ".old");
            Private.Click(form, "btnScaniTunes");
            File.Move(library + ".old", library);
            Private.Click(form, "btnScaniTunes");

            Assert.Equal(5, dialogs.Messages.Count);
            Assert.Equal("iTunes is not installed.", dialogs.Messages[0]);
            Assert.Equal("The iTunes preferences \"" + prefs + "\" were not found.", dialogs.Messages[1]);
            Assert.Equal("The iTunes preferences hold no location of the iTunes library.", dialogs.Messages[2]);
            Assert.StartsWith("\"<data>\" was not found in:\n<string>no data</string>", dialogs.Messages[3]);
            Assert.Equal("The iTunes library \"" + library + "\" was not found.", dialogs.Messages[4]);
        }
        Assert.Equal("One", form.NewCore.Tracks.Single().TrackName);
    }

    [Fact]
    public void CustomPlayerEntriesAreChecked()
    {
        Core core = new Core();
        core.DirectoryList.Add(Music);
        OptionsForm form = Open(core);
        Private.Get<RadioButton>(form, "rbtnUseCustomPlayer").PerformClick();
        Assert.True(Private.Get<TextBox>(form, "tbCustomPlayerCmdLine").Enabled);
        TextBox path = Private.Get<TextBox>(form, "tbCustomPlayerPath");
        TextBox commandLine = Private.Get<TextBox>(form, "tbCustomPlayerCmdLine");
        string player = Path.Combine(Root, "player");
        File.WriteAllText(player, "");

        using (Dialogs dialogs = new Dialogs())
        {
            Private.Click(form, "btnOK");
            path.Text = player + ".gone";
            Private.Click(form, "btnOK");
            path.Text = player;
            commandLine.Text = "";
            Private.Click(form, "btnOK");
            commandLine.Text = "--play";
            Private.Click(form, "btnOK");
            Assert.Equal(new[] {
                "No custom media player is chosen.",
                "The custom media player \"" + player + ".gone\" was not found.",
                "The command line of the custom media player is empty.",
                "The command line \"--play\" must contain the placeholder %m3u for the playlist." }, dialogs.Messages);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }
    }

    [Fact]
    public void OtherOptionsSaveOnOKAndCancelKeepsTheOld()
    {
        Mp3("a", "One", "Ann", "First", "Rock", 1);
        Core core = ScannedCore();
        core.SaveOptions();

        OptionsForm form = Open(core);
        Mp3("b", "Two", "Bob", "Second", "Jazz", 1);
        Assert.True((bool)Private.Call(form, "ScanDirectories"));
        Private.Get<ComboBox>(form, "cbLanguage").SelectedIndex = 2;
        Private.Get<CheckBox>(form, "ckbDisplayIconOnMusicChoiceButtons").Checked = false;
        Private.Click(form, "btnCancel");
        Assert.Equal(Languages.English, core.Language);
        Assert.Equal("First", core.Albums.Single().Name);

        form = Open(core);
        Assert.Equal("English", Private.Get<ComboBox>(form, "cbLanguage").Text);
        Private.Get<ComboBox>(form, "cbLanguage").SelectedIndex = 2;
        Private.Get<CheckBox>(form, "ckbDisplayIconOnMusicChoiceButtons").Checked = false;
        using (Dialogs dialogs = new Dialogs { Answer = DialogResult.No })
        {
            Private.Click(form, "btnOK");
            Assert.StartsWith("The new language takes effect after a restart", dialogs.Messages.Single());
        }
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal(Languages.English, core.Language);

        Core saved = new Core();
        saved.LoadOptions();
        Assert.Equal(Languages.German, saved.Language);
        Assert.False(saved.DisplayIconOnMusicChoiceButtons);
        Assert.Single(saved.Tracks);
    }
}
