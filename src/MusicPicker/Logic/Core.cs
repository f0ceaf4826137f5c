/*
 * Holds the program's options and music collection, and turns a flat track list into grouped
 * albums, artists and genres. Tracks come from one of three places: a recursive folder scan, a
 * read of the iTunes library, or the saved options file. Each of these ends in GenerateMusicData,
 * which rebuilds Albums, Artists and Genres from Tracks, so those lists are only valid after one
 * of these calls has finished. Options and tracks are written to and read back from an XML file in
 * the per-user local application data folder. Long scans poll an optional cancel delegate and
 * return false when it asks to stop. Static helpers format millisecond durations, and small UI
 * helpers show message boxes and ListView rows for tracks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
using iTunesXmlLibrary;

namespace MusicPicker.Logic
{
    /// <summary>
    /// Central program logic.
    /// </summary>
    internal class Core : ICloneable
    {
        #region Public Delegates

        /// <summary>
        /// Callers pass a method that returns true to request a stop. It is polled before each
        /// folder and subfolder is scanned. A null delegate means the scan never cancels.
        /// </summary>
        public delegate bool CancelMethodDelegate();

        #endregion

        #region Public Constants

        /// <summary>
        /// This token must appear in CustomPlayerCommandLine, because
        /// CheckCustomPlayerValuesAndShowErrorIfNeeded rejects a command line without it. The check
        /// is case-sensitive.
        /// </summary>
        public const string M3UPlaylistPlaceholder = "%m3u";

        public const string MainOptionsFileName = "MainOptions.xml";
        public const string M3UPlaylistFileName = "MusicPicker.m3u";
        public const string TmpM3UPlaylistFileName = "MusicPicker_tmp.m3u";

        #endregion

        #region Public Properties

        /// <summary>
        /// Root folders that ScanDirectories walks recursively. Clone replaces this list, so a
        /// clone's folders can change without touching the original's.
        /// </summary>
        public List<string> DirectoryList { get; private set; }

        /// <summary>
        /// Comma-separated extensions without dots, such as "mp3,flac". The default is "mp3".
        /// </summary>
        public string FileExtensions { get; set; }

        /// <summary>
        /// A single instance created in the constructor. The memberwise copy in Clone leaves the
        /// clone pointing at this same object.
        /// </summary>
        public Random Random { get; private set; }

        /// <summary>
        /// Splits on commas, trims each entry and returns a new array on every read. For example, "
        /// mp3 , flac" gives {"mp3","flac"}. A null or empty value gives an empty array, and
        /// ScanDirectories then adds no tracks.
        /// </summary>
        public string[] FileExtensionsAsArray
        {
            get
            {
                if (string.IsNullOrEmpty(FileExtensions))
                {
                    return new string[] { }; //empty array
                }

                string[] arrExt = FileExtensions.Split(',');

                if ((arrExt == null) || (arrExt.Length == 0))
                {
                    return new string[] { };
                }

                for (int i = 0; i < arrExt.Length; i++)
                {
                    arrExt[i] = arrExt[i].Trim();
                }

                return arrExt;
            }
        }

        public PlayerUsage PlayerUsage { get; set; }

        public string CustomPlayerPath { get; set; }

        public string CustomPlayerCommandLine { get; set; }

        public string MainOptionsFilePath { get; private set; }

        public Languages Language { get; set; }

        public bool DisplayIconOnMusicChoiceButtons { get; set; }

        public MusicSource MusicSource { get; set; }

        /// <summary>
        /// The only collection that is saved. Albums, Artists and Genres are derived from it by
        /// GenerateMusicData and are replaced whenever that runs.
        /// </summary>
        public List<MusicFile> Tracks { get; private set; }

        public List<MusicAlbum> Albums { get; private set; }

        public List<MusicArtist> Artists { get; private set; }

        public List<MusicGenre> Genres { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of Core.
        /// </summary>
        public Core()
        {
            DirectoryList = new List<string>();

            // Kept unless the options file supplies a non-blank extension list.
            FileExtensions = "mp3";

            Random = new Random();

            PlayerUsage = PlayerUsage.Default;
            CustomPlayerPath = string.Empty;
            // The default is the placeholder wrapped in double quotes, which already passes the
            // placeholder check.
            CustomPlayerCommandLine = string.Format("\"{0}\"", M3UPlaylistPlaceholder);
            // Calling GetAppDataPath here means that constructing a Core creates the data folder,
            // even before any save or load.
            MainOptionsFilePath = Path.Combine(GetAppDataPath(), MainOptionsFileName);
            DisplayIconOnMusicChoiceButtons = true;
            MusicSource = MusicSource.Directories;

            Tracks = new List<MusicFile>();
            Albums = new List<MusicAlbum>();
            Artists = new List<MusicArtist>();
            Genres = new List<MusicGenre>();
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the path to the directory for this application's data.
        /// If the directory doesn't exist it will be created.
        /// </summary>
        /// <returns>Path to the directory for this application's data.</returns>
        public string GetAppDataPath()
        {
            // The folder is named "Music Picker" and sits under the current user's non-roaming
            // application data folder.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = Path.Combine(path, "Music Picker");

            if (Directory.Exists(path))
            {
                return path;
            }

            // CreateDirectory also creates any missing parent folders. A failure such as denied
            // access throws to the caller.
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Saves the options to file.
        /// </summary>
        public void SaveOptions()
        {
            // Only the settings and the flat track list are copied. The groupings are rebuilt from
            // the tracks on load.
            MainOptions opt = new MainOptions();
            opt.Directories = DirectoryList.ToArray();
            opt.FileExtensions = FileExtensions;
            opt.PlayerUsage = PlayerUsage;
            opt.CustomPlayerPath = CustomPlayerPath;
            opt.CustomPlayerCommandLine = CustomPlayerCommandLine;
            opt.Language = Language;
            opt.DisplayIconOnMusicChoiceButtons = DisplayIconOnMusicChoiceButtons;
            opt.MusicSource = MusicSource;
            opt.Tracks = Tracks.ToArray();

            // Passing false overwrites any existing file instead of appending to it. Serializer or
            // IO exceptions are not caught here.
            using (StreamWriter sw = new StreamWriter(MainOptionsFilePath, false, Encoding.UTF8))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MainOptions));
                serializer.Serialize(sw, opt);
            }
        }

        /// <summary>
        /// Loads the options from file.
        /// </summary>
        public void LoadOptions()
        {
            // With no file present, the current values, normally the constructor defaults, stay in
            // place and nothing is regenerated.
            if (File.Exists(MainOptionsFilePath) == false)
            {
                return;
            }

            MainOptions opt;

            using (StreamReader sr = new StreamReader(MainOptionsFilePath, Encoding.UTF8))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MainOptions));
                // A malformed file throws here, before any property has been changed, so the
                // object keeps its previous state.
                opt = (MainOptions)serializer.Deserialize(sr);
            }

            DirectoryList.Clear();

            if (opt.Directories != null)
            {
                DirectoryList.AddRange(opt.Directories);
            }

            // The extensions are taken only when they are non-blank after trimming. For example, "
            // " keeps the current value, while " mp3,wav " becomes "mp3,wav".
            if (string.IsNullOrEmpty(opt.FileExtensions) == false)
            {
                opt.FileExtensions = opt.FileExtensions.Trim();

                if (string.IsNullOrEmpty(opt.FileExtensions) == false)
                {
                    FileExtensions = opt.FileExtensions;
                }
            }

            // These values are copied as stored, without any validation.
            PlayerUsage = opt.PlayerUsage;
            CustomPlayerPath = opt.CustomPlayerPath;
            CustomPlayerCommandLine = opt.CustomPlayerCommandLine;
            Language = opt.Language;
            DisplayIconOnMusicChoiceButtons = opt.DisplayIconOnMusicChoiceButtons;
            MusicSource = opt.MusicSource;

            Tracks.Clear();
            Albums.Clear();
            Artists.Clear();
            Genres.Clear();

            // The saved tracks replace the current ones, and the groupings are then rebuilt from
            // them.
            if (opt.Tracks != null)
            {
                Tracks.AddRange(opt.Tracks);
            }
            GenerateMusicData();
        }

        /// <summary>
        /// Generates the music data like the list of albums, artists and genres using the
        /// <see cref="Tracks"/> property.
        /// </summary>
        public void GenerateMusicData()
        {
            // Starting from empty lists means a repeated call gives the same result instead of
            // duplicates.
            Albums.Clear();
            Artists.Clear();
            Genres.Clear();

            // Each track is visited once. Every lookup below is a linear, case-insensitive scan,
            // so the cost grows with the number of tracks times the number of groups.
            foreach (MusicFile track in Tracks)
            {
                MusicAlbum actAlbum = null;

                // An album is a folder: tracks whose directories differ only in letter case join
                // the same album. The album's name, artist and genre come from the first track
                // seen in that folder, so two tracks in one folder tagged with different album
                // names still form one album carrying the first name.
                foreach (MusicAlbum album in Albums)
                {
                    if (string.Equals(album.Location,
                        Path.GetDirectoryName(track.FileLocation),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        album.Tracks.Add(track);
                        actAlbum = album;
                        break;
                    }
                }

                if (actAlbum == null)
                {
                    actAlbum = new MusicAlbum();
                    actAlbum.Name = track.AlbumName;
                    actAlbum.ArtistName = track.AlbumArtistName;
                    actAlbum.GenreName = track.GenreName;
                    actAlbum.Location = Path.GetDirectoryName(track.FileLocation);
                    actAlbum.Tracks.Add(track);
                    Albums.Add(actAlbum);
                }

                //Mb album artists
                if (string.IsNullOrEmpty(actAlbum.ArtistName) == false)
                {
                    // An artist entry for the album artist is reused by name or created, and the
                    // album is linked to it.
                    MusicArtist actArtist = null;

                    foreach (MusicArtist artist in Artists)
                    {
                        if (string.Equals(artist.Name,
                            actAlbum.ArtistName, StringComparison.OrdinalIgnoreCase))
                        {
                            actArtist = artist;
                            break;
                        }
                    }

                    if (actArtist == null)
                    {
                        actArtist = new MusicArtist();
                        actArtist.Name = actAlbum.ArtistName;
                        Artists.Add(actArtist);
                    }

                    MusicAlbum albumOfArtist = null;

                    // An artist's albums are matched here by name, not by folder. A second folder
                    // with the same album name under the same album artist is therefore not added
                    // to that artist again.
                    foreach (MusicAlbum album in actArtist.Albums)
                    {
                        if (string.Equals(album.Name, actAlbum.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            albumOfArtist = album;
                            break;
                        }
                    }

                    //Add album (without tracks)
                    if (albumOfArtist == null)
                    {
                        // The shared MusicAlbum object is added, not a copy, so tracks added to it
                        // later through the Albums lookup also appear here.
                        actArtist.Albums.Add(actAlbum);
                    }
                }

                //Mb track artists
                if (string.IsNullOrEmpty(track.ArtistName) == false)
                {
                    // Track artists use the same Artists list as album artists, so a name used
                    // both ways gets a single entry that holds both albums and tracks.
                    MusicArtist actArtist = null;

                    foreach (MusicArtist artist in Artists)
                    {
                        if (string.Equals(artist.Name,
                            track.ArtistName, StringComparison.OrdinalIgnoreCase))
                        {
                            actArtist = artist;
                            break;
                        }
                    }

                    if (actArtist == null)
                    {
                        actArtist = new MusicArtist();
                        actArtist.Name = track.ArtistName;
                        Artists.Add(actArtist);
                    }

                    actArtist.Tracks.Add(track);
                }

                //Mb album genres
                if ((actAlbum != null)
                    && (string.IsNullOrEmpty(actAlbum.GenreName) == false))
                {
                    // The album's genre comes from its first track. Later tracks in the same
                    // folder with another genre do not move the album.
                    MusicGenre actGenre = null;

                    foreach (MusicGenre genre in Genres)
                    {
                        if (string.Equals(genre.Name,
                            actAlbum.GenreName, StringComparison.OrdinalIgnoreCase))
                        {
                            actGenre = genre;
                            break;
                        }
                    }

                    if (actGenre == null)
                    {
                        actGenre = new MusicGenre();
                        actGenre.Name = actAlbum.GenreName;
                        Genres.Add(actGenre);
                    }

                    MusicAlbum albumOfGenre = null;

                    // Genre albums are matched by folder location, unlike the name match used for
                    // top-level artists.
                    foreach (MusicAlbum album in actGenre.Albums)
                    {
                        if (string.Equals(album.Location, actAlbum.Location, StringComparison.OrdinalIgnoreCase))
                        {
                            albumOfGenre = album;
                            break;
                        }
                    }

                    //Add album (without tracks)
                    if (albumOfGenre == null)
                    {
                        actGenre.Albums.Add(actAlbum);
                    }

                    //Mb album artists
                    if (string.IsNullOrEmpty(actAlbum.ArtistName) == false)
                    {
                        // Artists inside a genre are separate MusicArtist objects kept in
                        // actGenre.Artists, distinct from the entries in the top-level Artists
                        // list.
                        MusicArtist actArtist = null;

                        foreach (MusicArtist artist in actGenre.Artists)
                        {
                            if (string.Equals(artist.Name,
                                actAlbum.ArtistName, StringComparison.OrdinalIgnoreCase))
                            {
                                actArtist = artist;
                                break;
                            }
                        }

                        if (actArtist == null)
                        {
                            actArtist = new MusicArtist();
                            actArtist.Name = actAlbum.ArtistName;
                            actGenre.Artists.Add(actArtist);
                        }

                        MusicAlbum albumOfArtist = null;

                        // Albums of an artist within a genre are matched by location as well.
                        foreach (MusicAlbum album in actArtist.Albums)
                        {
                            if (string.Equals(album.Location, actAlbum.Location, StringComparison.OrdinalIgnoreCase))
                            {
                                albumOfArtist = album;
                                break;
                            }
                        }

                        //Add album (without tracks)
                        if (albumOfArtist == null)
                        {
                            actArtist.Albums.Add(actAlbum);
                        }
                    }
                }

                //Mb track genres
                if (string.IsNullOrEmpty(track.GenreName) == false)
                {
                    // The track is filed under the genre named in its own tag, which may differ
                    // from its album's genre.
                    MusicGenre actGenre = null;

                    foreach (MusicGenre genre in Genres)
                    {
                        if (string.Equals(genre.Name,
                            track.GenreName, StringComparison.OrdinalIgnoreCase))
                        {
                            actGenre = genre;
                            break;
                        }
                    }

                    if (actGenre == null)
                    {
                        actGenre = new MusicGenre();
                        actGenre.Name = track.GenreName;
                        Genres.Add(actGenre);
                    }

                    actGenre.Tracks.Add(track);

                    //Mb track artists
                    if (string.IsNullOrEmpty(track.ArtistName) == false)
                    {
                        // The track is also filed under its track artist within that genre.
                        MusicArtist actArtist = null;

                        foreach (MusicArtist artist in actGenre.Artists)
                        {
                            if (string.Equals(artist.Name,
                                track.ArtistName, StringComparison.OrdinalIgnoreCase))
                            {
                                actArtist = artist;
                                break;
                            }
                        }

                        if (actArtist == null)
                        {
                            actArtist = new MusicArtist();
                            actArtist.Name = track.ArtistName;
                            actGenre.Artists.Add(actArtist);
                        }

                        actArtist.Tracks.Add(track);
                    }
                }
            }

            //Sort the tracks of each album
            foreach (MusicAlbum album in Albums)
            {
                // A list with fewer than two tracks is already in order.
                if (album.Tracks.Count < 2)
                {
                    continue;
                }

                // Sorting uses MusicFile's default comparer. Because album objects are shared, the
                // albums reached through artists and genres show the same order. Artist and genre
                // track lists stay in scan order.
                album.Tracks.Sort();
            }
        }

        /// <summary>
        /// Scans the directories.
        /// </summary>
        /// <param name="cancelMethodDelegate">Delegate for cancel operation.</param>
        /// <returns></returns>
        public bool ScanDirectories(CancelMethodDelegate cancelMethodDelegate)
        {
            // Checking before clearing means a cancel at this point leaves the previous tracks and
            // groupings untouched.
            if ((cancelMethodDelegate != null)
                && cancelMethodDelegate())
            {
                return false; //cancel
            }

            // Read once, because the property builds a new array on every access.
            string[] arrExt = FileExtensionsAsArray;

            // From here on, a cancel leaves Tracks partly filled and the groupings empty, since
            // GenerateMusicData runs only after a complete scan.
            Tracks.Clear();
            Albums.Clear();
            Artists.Clear();
            Genres.Clear();

            foreach (string folder in DirectoryList)
            {
                if ((cancelMethodDelegate != null)
                    && cancelMethodDelegate())
                {
                    return false; //cancel
                }

                // Each extension triggers its own full recursive walk, so two folders with
                // "mp3,flac" mean four walks. A folder listed twice, or nested inside another
                // listed folder, adds its files twice.
                foreach (string ext in arrExt)
                {
                    string searchPattern = string.Format("*.{0}", ext); //for instance: *.mp3

                    if (ScanDirectory(folder, searchPattern, cancelMethodDelegate) == false)
                    {
                        return false; //cancel
                    }
                }
            }

            // Runs only when every folder and extension finished without a cancel.
            GenerateMusicData();
            return true;
        }

        /// <summary>
        /// Scans a directory and adds each file to the tracks.
        /// </summary>
        /// <param name="path">Path to directory.</param>
        /// <param name="searchPattern">Seach pattern of the files to add (*.mp3).</param>
        /// <param name="cancelMethodDelegate">Method to ask if cancel is required.</param>
        /// <returns></returns>
        private bool ScanDirectory(string path, string searchPattern,
            CancelMethodDelegate cancelMethodDelegate)
        {
            if ((cancelMethodDelegate != null)
                && cancelMethodDelegate())
            {
                return false; //cancel
            }

            // A missing folder is skipped and counts as success, not as a cancel.
            if (Directory.Exists(path) == false)
            {
                return true;
            }

            // GetFiles and GetDirectories are not wrapped, so an access or IO error in any
            // subfolder propagates out of the whole scan.
            string[] files = Directory.GetFiles(path, searchPattern);

            if ((files != null) && (files.Length > 0))
            {
                foreach (string file in files)
                {
                    MusicFile musicFile = new MusicFile(file);
                    Tracks.Add(musicFile);
                }
            }

            string[] foldersInDir = Directory.GetDirectories(path);

            // The walk is depth-first recursion. A false from any subfolder stops the rest of the
            // walk at every level.
            foreach (string fld in foldersInDir)
            {
                if (ScanDirectory(fld, searchPattern, cancelMethodDelegate) == false)
                {
                    return false; //cancel
                }
            }

            return true;
        }

        /// <summary>
        /// Scans the iTunes xml library.
        /// </summary>
        /// <param name="cancelMethodDelegate">Delegate for cancel operation.</param>
        /// <returns></returns>
        /// <exception cref="iTunesXmlLibrary.iTunesNotInstalledException">Thrown when iTunes is not installed.</exception> 
        public bool ScaniTunes(CancelMethodDelegate cancelMethodDelegate)
        {
            if ((cancelMethodDelegate != null)
                && cancelMethodDelegate())
            {
                return false; //cancel
            }

            // The lists are cleared before the install check, so a missing iTunes leaves the
            // collection empty and then throws iTunesNotInstalledException.
            Tracks.Clear();
            Albums.Clear();
            Artists.Clear();
            Genres.Clear();

            if (iTunesXmlLib.IsiTunesInstalled() == false)
            {
                throw new iTunesNotInstalledException();
            }

            iTunesXmlLib xmlLib = new iTunesXmlLib();
            xmlLib.Load();

            if ((cancelMethodDelegate != null)
                && cancelMethodDelegate())
            {
                return false; //cancel
            }

            // A library with no music playlist returns false with empty lists, the same value that
            // signals a cancel.
            if (xmlLib.MusicPlaylist == null)
            {
                return false;
            }

            // The cancel delegate is not consulted inside this loop.
            foreach (iTunesTrack track in xmlLib.MusicPlaylist.Tracks)
            {
                MusicFile mFile = new MusicFile();

                mFile.AlbumName = track.Album;
                mFile.AlbumArtistName = track.AlbumArtist;
                mFile.ArtistName = track.Artist;
                mFile.Duration = track.TotalTime;

                Uri uri;

                // Absolute URIs become Windows paths. For example, an absolute path of
                // /C:/Music/A%20B.mp3 loses its leading slash, is unescaped to C:/Music/A B.mp3
                // and ends as C:\Music\A B.mp3. Locations that are not absolute URIs are kept
                // exactly as given.
                if (Uri.TryCreate(track.Location, UriKind.Absolute, out uri))
                {
                    mFile.FileLocation = uri.AbsolutePath;

                    if (string.IsNullOrEmpty(mFile.FileLocation))
                    {
                        continue; //Bad path, e.g. only 'http:'
                    }

                    // The length test keeps a lone "/" instead of cutting it to an empty string.
                    if (mFile.FileLocation.StartsWith("/")
                        && (mFile.FileLocation.Length > 1))
                    {
                        //remove leading '/' although it's absolute (on windows)
                        mFile.FileLocation = mFile.FileLocation.Substring(1);
                    }

                    mFile.FileLocation = Uri.UnescapeDataString(mFile.FileLocation);
                    //unescape e.g. '%28' to the expected '('

                    mFile.FileLocation = mFile.FileLocation.Replace("/", "\\");
                }
                else
                {
                    mFile.FileLocation = track.Location;
                }

                mFile.GenreName = track.Genre;
                mFile.TrackName = track.Name;
                mFile.TrackNumber = track.TrackNumber;

                mFile.CorrectValues(); //some applications allow strange values (e.g. 'WMP')

                // Tracks are kept in playlist order. Grouping and sorting happen afterwards in
                // GenerateMusicData.
                Tracks.Add(mFile);
            }

            GenerateMusicData();

            return true;
        }

        /// <summary>
        /// Creates a deep clone of this Core instance.
        /// </summary>
        /// <returns>Clone of Core.</returns>
        public Core Clone()
        {
            //Clone ALL value-types
            Core clone = (Core)this.MemberwiseClone();

            //Deep-clone the directory list and the tracks
            clone.DirectoryList = new List<string>();

            // The memberwise copy shares every reference field, so the directory list is replaced
            // with a new list holding the same strings.
            foreach (string path in DirectoryList)
            {
                clone.DirectoryList.Add(path);
            }

            // Tracks get per-item clones. Albums, Artists and Genres get lists of their own that
            // hold the same groups, so regrouping the clone leaves the original's lists alone.
            // Random is not replaced, so the clone and the original share it.
            clone.Albums = new List<MusicAlbum>(Albums);
            clone.Artists = new List<MusicArtist>(Artists);
            clone.Genres = new List<MusicGenre>(Genres);
            clone.Tracks = new List<MusicFile>();

            foreach (MusicFile track in Tracks)
            {
                clone.Tracks.Add(track.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="message">Message to show.</param>
        public void ShowError(string message)
        {
            MessageBox.Show(message, Localization.GetString("ErrorCaption"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a confirm message.
        /// </summary>
        /// <param name="message">Message to show.</param>
        /// <param name="buttons">The button option.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <returns>Result of message box dialog.</returns>
        public DialogResult ShowConfirm(string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // The question icon is always shown. The caller picks the buttons and the default
            // button and reads the returned DialogResult.
            return MessageBox.Show(message, Localization.GetString("ConfirmCaption"),
                buttons, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// Checks the custom player values and shows error(s) if needed.
        /// </summary>
        /// <returns><see langword="true"/> when everything is ok, otherwise <see langword="false" />.</returns>
        public bool CheckCustomPlayerValuesAndShowErrorIfNeeded()
        {
            // The checks run in a fixed order and stop at the first failure, so only one error is
            // shown. Each message ends with the localized pointer to the playback options.
            if (string.IsNullOrEmpty(CustomPlayerPath))
            {
                string msg = string.Format("{0}\r\n\"{1}\"", Localization.GetString("ErrorCustomMediaPlayerPathEmpty"),
                    Localization.GetString("InfoPlaybackOptionsGuiPath"));
                ShowError(msg);
                return false;
            }

            // Only existence is tested, so any existing file passes.
            if (File.Exists(CustomPlayerPath) == false)
            {
                string msg = string.Format("{0}\r\n\"{1}\"", string.Format(Localization.GetString("ErrorCustomMediaPlayerPathNotFound"),
                    CustomPlayerPath),
                    Localization.GetString("InfoPlaybackOptionsGuiPath"));
                ShowError(msg);
                return false;
            }

            if (string.IsNullOrEmpty(CustomPlayerCommandLine))
            {
                string msg = string.Format("{0}\r\n\"{1}\"", Localization.GetString("ErrorCustomMediaPlayerCommandLineEmpty"),
                    Localization.GetString("InfoPlaybackOptionsGuiPath"));
                ShowError(msg);
                return false;
            }

            // String.Contains is ordinal and case-sensitive, so "%M3U" does not satisfy this
            // check.
            if (CustomPlayerCommandLine.Contains(M3UPlaylistPlaceholder) == false)
            {
                string msg = string.Format("{0}\r\n\"{1}\"", string.Format(Localization.GetString("ErrorInvalidCustomPlayerCommandLineFormat"), 
                    CustomPlayerCommandLine, M3UPlaylistPlaceholder),
                    Localization.GetString("InfoPlaybackOptionsGuiPath"));
                ShowError(msg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the language.
        /// </summary>
        public void ApplyLanguage()
        {
            // Only English and German are handled; any other value leaves the thread cultures
            // unchanged. Both culture and UI culture are set, on the calling thread only. Passing
            // false ignores the user's regional overrides, so number and date formats follow the
            // stock culture.
            switch (Language)
            {
                case Languages.English:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                    break;

                case Languages.German:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE", false);
                    break;
            }
        }

        /// <summary>
        /// Opens a file, folder or address with the program that the system assigns to it. Where
        /// the runtime hands it to no program (Mono on Linux), xdg-open is asked.
        /// </summary>
        /// <param name="target">File, folder or address.</param>
        public static void OpenWithShell(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", "\"" + target + "\"");
            }
        }

        /// <summary>
        /// Gets the time string for the specified milliseconds.
        /// </summary>
        /// <param name="ms">Milliseconds.</param>
        /// <returns>Time string in format: '[d ]mm:ss'</returns>
        public static string GetTimeString(long ms)
        {
            long min = 0, sec = 0;

            // Leftover milliseconds are rounded half up to the next second. For example, 59,500
            // gives 59 s plus 500 ms, which rounds to 60 s and prints as 1:00. A small input such
            // as 800 leaves sec at 0 and prints 0:00.
            if (ms >= 1000)
            {
                sec = ms / 1000;
                ms -= sec * 1000;

                if (ms >= 500)
                {
                    ms = 0;
                    sec++;
                }
            }

            if (sec >= 60)
            {
                min = sec / 60;
                sec -= min * 60;
            }

            long hour = 0;
            if (min >= 60)
            {
                hour = min / 60;
                min -= hour * 60;
            }

            long day = 0;
            if (hour >= 24)
            {
                day = hour / 24;
                hour -= day * 24;
            }

            StringBuilder sb = new StringBuilder(24);

            if (day > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }

                // Days get the localized suffix. For example, 90,000,000 ms is 25 hours, printed
                // as 1 with that suffix, a space, and then 1:00:00.
                sb.AppendFormat("{0}{1}", day, Localization.GetString("LengthDays"));
            }

            // Minutes get two digits once they reach 10, or whenever hours are shown. For example,
            // 3,725,600 ms gives sec 3726, min 62, then hour 1 and min 2, printed as 1:02:06.
            string minFormat = "D1";
            if (min > 9 || hour > 0)
            {
                minFormat = "D2";
            }

            if (hour > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }

                sb.AppendFormat("{0}:", hour);
            }

            sb.AppendFormat("{0}:{1}", min.ToString(minFormat), sec.ToString("D2"));
            return sb.ToString();
        }

        /// <summary>
        /// Gets the total tracks time as string.
        /// </summary>
        /// <param name="tracks">Tracks to count.</param>
        /// <returns>Total tracks time as string ('[d ]mm:ss').</returns>
        /// <exception cref="System.ArgumentNullException">tracks</exception>
        public static string GetTracksTimeString(List<MusicFile> tracks)
        {
            // A null list is rejected outright, while an empty list gives 0:00.
            if (tracks == null)
            {
                throw new ArgumentNullException("tracks");
            }

            long time = 0;

            foreach (MusicFile track in tracks)
            {
                // Zero or negative durations are skipped rather than subtracted. The remaining
                // durations are summed as milliseconds.
                if (track.Duration <= 0)
                {
                    continue;
                }

                time += track.Duration;
            }

            return GetTimeString(time);
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Represents the result of a (cancelable) async operation.
    /// </summary>
    internal class AsyncOperationResult
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether the operation is succeded (<see langword="true"/>)
        /// or not (<see langword="false"/>).
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of AsyncOperationResult.
        /// </summary>
        public AsyncOperationResult()
        {
            // A fresh instance has Result false and an empty Message, so it reads as a failure
            // without text.
            Message = string.Empty;
        }

        /// <summary>
        /// Constructor of AsyncOperationResult with parameters for the <see cref="Result"/> property.
        /// </summary>
        /// <param name="result">Result of the async operation.</param>
        public AsyncOperationResult(bool result)
        {
            Result = result;
            Message = string.Empty;
        }

        /// <summary>
        /// Constructor of AsyncOperationResult with parameters for the <see cref="Result"/> and <see cref="Message"/> properties..
        /// </summary>
        /// <param name="result">Result of the async operation.</param>
        /// <param name="message">Message.</param>
        public AsyncOperationResult(bool result, string message)
        {
            Result = result;
            // The message is stored as given, so passing null leaves Message null.
            Message = message;
        }

        #endregion
    }

    /// <summary>
    /// Represents a music track as a ListView item.
    /// </summary>
    internal class TrackListViewItem : ListViewItem
    {
        /// <summary>
        /// Gets the track.
        /// </summary>
        public MusicFile Track { get; private set; }

        /// <summary>
        /// Constructor of TrackViewItem.
        /// </summary>
        public TrackListViewItem()
        {
        }

        /// <summary>
        /// Constructor of TrackViewItem.
        /// </summary>
        /// <param name="track">Track.</param>
        public TrackListViewItem(MusicFile track)
        {
            // Fills the row at once; this constructor throws on a null track.
            SetTrack(track);
        }

        /// <summary>
        /// Sets the track and fills all sub item strings.
        /// </summary>
        /// <param name="track">Track.</param>
        public void SetTrack(MusicFile track)
        {
            if (track == null)
            {
                throw new ArgumentNullException("track");
            }

            this.Track = track;

            // Clearing first lets SetTrack run again on the same item without stacking extra
            // columns. The column order is number, name, album, artist, then duration.
            SubItems.Clear();
            this.Text = Track.TrackNumber.ToString();
            SubItems.Add(Track.TrackName);
            SubItems.Add(Track.AlbumName);
            SubItems.Add(Track.ArtistName);
            SubItems.Add(Track.DurationAsString);
        }

        /// <summary>
        /// Clones this TrackViewItem instance.
        /// </summary>
        /// <returns>TrackViewItem clone.</returns>
        public override object Clone()
        {
            // Not base.Clone(): under Mono it returns a plain ListViewItem.
            TrackListViewItem item = new TrackListViewItem();

            // The clone gets the same MusicFile instance, not a copy, and its sub items are
            // rebuilt from it.
            item.SetTrack(this.Track);

            return item;
        }
    }
}
