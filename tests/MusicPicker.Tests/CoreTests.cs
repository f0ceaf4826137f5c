/*
 * Checks Core against files in the folders that TempHome provides: the options XML read and
 * written under AppData, tagged files scanned into tracks, albums, artists and genres, and an
 * iTunes library read into the same lists. Options tests either write the XML by hand or
 * round-trip it through SaveOptions and LoadOptions; library tests create files with Mp3 and use
 * ScannedCore. Language changes set the UI culture of the test thread, so a test that switches to
 * German switches back to English.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;
using Xunit;

public class CoreTests : TempHome
{
    void WriteOptions(string xml)
    {
        Directory.CreateDirectory(AppData);
        File.WriteAllText(Path.Combine(AppData, Core.MainOptionsFileName), xml);
    }

    [Fact]
    public void StartReadsOptionsAppliesLanguageAndShowsMainWindow()
    {
        // Blanks around the extensions, the German language and one stored track are read back;
        // the stored track alone yields album A and genre Rock without a scan.
        WriteOptions("<MainOptions><Directories><string>" + Music + "</string></Directories>"
            + "<FileExtensions> mp3,ogg </FileExtensions><Language>German</Language>"
            + "<Tracks><MusicFile><FileLocation>/m/a/1.mp3</FileLocation><AlbumName>A</AlbumName><GenreName>Rock</GenreName></MusicFile></Tracks></MainOptions>");

        Core core = new Core();
        core.LoadOptions();
        core.ApplyLanguage();

        Assert.Equal(new[] { Music }, core.DirectoryList);
        Assert.Equal("mp3,ogg", core.FileExtensions);
        Assert.Equal(new[] { "mp3", "ogg" }, core.FileExtensionsAsArray);
        // Language German turns into the de-DE UI culture on this thread.
        Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
        Assert.Equal("A", core.Albums.Single().Name);
        Assert.Equal("Rock", core.Genres.Single().Name);

        using (MainForm form = new MainForm(core))
        {
            form.Show();
            Application.DoEvents();
            Assert.StartsWith("Music Picker - ", form.Text);
            Assert.True(Private.Get<MenuStrip>(form, "msMain").Visible);
        }
        // Restores English, since the culture change outlives this test on the thread.
        new Core { Language = Languages.English }.ApplyLanguage();
    }

    [Fact]
    public void BrokenOptionsThrowBeforeAnyOptionChanges()
    {
        // Klingon is no Languages value, so deserializing fails; the directory added beforehand
        // must remain the only one, showing that a failed load assigns no option.
        WriteOptions("<MainOptions><Directories><string>/x</string></Directories><Language>Klingon</Language></MainOptions>");
        Core core = new Core();
        core.DirectoryList.Add(Music);

        Assert.Throws<InvalidOperationException>(() => core.LoadOptions());
        Assert.Equal(new[] { Music }, core.DirectoryList);

        // the program shows the error, then ends
        using (Dialogs dialogs = new Dialogs())
        {
            // Program.Main is called by reflection and must report the bad value in one message.
            Private.Call(typeof(Core).Assembly.GetType("MusicPicker.Program"), "Main");
            Assert.Contains("Klingon", dialogs.Messages.Single());
        }
    }

    [Fact]
    public void ScanBuildsTracksAlbumsArtistsAndGenres()
    {
        Mp3("a", "Two", "Ann", "First", "Rock", 2);
        Mp3("a", "One", "Ann", "First", "Rock", 1);
        Mp3("b", "Three", "Bob", "Second", "Jazz", 1);
        // A non-music file in the folder must not become a track.
        File.WriteAllText(Path.Combine(Music, "notes.txt"), "not music");

        Core core = ScannedCore();

        Assert.Equal(3, core.Tracks.Count);
        MusicAlbum first = core.Albums.Single(a => a.Name == "First");
        // One precedes Two although Two was written first, because album tracks are sorted by
        // track number.
        Assert.Equal(new[] { "One", "Two" }, first.Tracks.Select(t => t.TrackName));
        Assert.Equal("Ann", first.ArtistName);
        Assert.InRange(first.Tracks[0].Duration, 2500, 2700);
        Assert.Equal(new[] { "Ann", "Bob" }, core.Artists.Select(a => a.Name).OrderBy(n => n));
        // The artist holds the very album object that Albums lists.
        Assert.Same(first, core.Artists.Single(a => a.Name == "Ann").Albums.Single());
        Assert.Equal(2, core.Genres.Single(g => g.Name == "Rock").Tracks.Count);
        Assert.Equal("Second", core.Genres.Single(g => g.Name == "Jazz").Albums.Single().Name);

        // a cancel before the walk keeps the library
        Assert.False(core.ScanDirectories(() => true));
        Assert.Equal(3, core.Tracks.Count);
    }

    [Fact]
    public void OptionsSurviveSaveAndLoad()
    {
        Mp3("a", "One", "Ann", "First", "Rock", 1);
        Core core = ScannedCore();
        // Every option gets a set value before saving, so a field lost in the XML round trip fails
        // one of the checks below.
        core.FileExtensions = "mp3,flac";
        core.PlayerUsage = PlayerUsage.Custom;
        core.CustomPlayerPath = "/usr/bin/player";
        core.CustomPlayerCommandLine = "--play %m3u";
        core.Language = Languages.German;
        core.DisplayIconOnMusicChoiceButtons = false;
        core.MusicSource = MusicSource.iTunes;
        core.SaveOptions();

        Core loaded = new Core();
        loaded.LoadOptions();

        Assert.Equal(core.DirectoryList, loaded.DirectoryList);
        Assert.Equal("mp3,flac", loaded.FileExtensions);
        Assert.Equal(PlayerUsage.Custom, loaded.PlayerUsage);
        Assert.Equal("/usr/bin/player", loaded.CustomPlayerPath);
        Assert.Equal("--play %m3u", loaded.CustomPlayerCommandLine);
        Assert.Equal(Languages.German, loaded.Language);
        Assert.False(loaded.DisplayIconOnMusicChoiceButtons);
        Assert.Equal(MusicSource.iTunes, loaded.MusicSource);
        MusicFile track = loaded.Tracks.Single();
        Assert.Equal(new object[] { "One", "Ann", "First", "Ann", "Rock", 1, core.Tracks[0].Duration },
            new object[] { track.TrackName, track.ArtistName, track.AlbumName, track.AlbumArtistName, track.GenreName, track.TrackNumber, track.Duration });
        Assert.Equal("First", loaded.Albums.Single().Name);
    }

    [Fact]
    public void MusicFileOfMissingFileKeepsItsPath()
    {
        string path = Path.Combine(Music, "missing.mp3");
        MusicFile track = new MusicFile(path);
        Assert.Equal(path, track.FileLocation);
        Assert.Equal(string.Empty, track.TrackName);
        // With no file to read, Duration stays 0 and prints as 0:00.
        Assert.Equal("0:00", track.DurationAsString);
    }

    [Fact]
    public void TimeStrings()
    {
        new Core { Language = Languages.English }.ApplyLanguage();
        // 59500 ms is 59.5 s, rounded to 60 s and shown as 1:00; 3725600 ms rounds to 3726 s,
        // which is 1 h 2 min 6 s; 90000000 ms is 90000 s, one day and one hour.
        Assert.Equal("1:00", Core.GetTimeString(59500));
        Assert.Equal("1:02:06", Core.GetTimeString(3725600));
        Assert.Equal("1d 1:00:00", Core.GetTimeString(90000000));
    }
}

public class CoreiTunesTests : TempHome
{
    [Fact]
    public void ScaniTunesReadsTheMusicPlaylist()
    {
        WriteiTunesLibrary();
        Core core = new Core();

        // With null passed, the scan still runs to the end and reports success.
        Assert.True(core.ScaniTunes(null));

        MusicFile track = core.Tracks.Single();
        // Duration 200000 ms is 3 min 20 s.
        Assert.Equal(new object[] { "One", "Ann", "First", "Ann", "Rock", 1, 200000, @"C:\Music\First\One (live).mp3" },
            new object[] { track.TrackName, track.ArtistName, track.AlbumName, track.AlbumArtistName, track.GenreName,
                track.TrackNumber, track.Duration, track.FileLocation });
        Assert.Equal("First", core.Albums.Single().Name);
    }
}
