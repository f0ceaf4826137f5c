/*
 * Stand-in for the iTunes XML library, which can't be had here: it reads iTunes' own files.
 * iTunes counts as installed when the folder "Apple Computer/iTunes" exists in the user's
 * application data folder. Its preferences file iTunesPrefs.xml there holds, under the key
 * "iTunes Library XML Location:1", the library's path as base64 UTF-16 data. The library is a
 * property list whose Tracks dictionary and Playlists array give the tracks of the playlist that
 * is marked Music.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace iTunesXmlLibrary
{
    /// <summary>
    /// Reads the iTunes XML library of the current user.
    /// </summary>
    public class iTunesXmlLib
    {
        private const string LibraryLocationKey = "<key>iTunes Library XML Location:1</key>";

        /// <summary>
        /// Gets the playlist marked Music, or null when the library has none. Set by <see cref="Load"/>.
        /// </summary>
        public iTunesPlaylist MusicPlaylist { get; private set; }

        /// <summary>
        /// Gets the folder of iTunes in the user's application data folder.
        /// </summary>
        private static string iTunesFolder
        {
            get
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                return Path.Combine(Path.Combine(appData, "Apple Computer"), "iTunes");
            }
        }

        /// <summary>
        /// Tells whether iTunes is installed.
        /// </summary>
        /// <returns><see langword="true"/> when the iTunes folder exists.</returns>
        public static bool IsiTunesInstalled()
        {
            return Directory.Exists(iTunesFolder);
        }

        /// <summary>
        /// Finds the library through the preferences and reads the Music playlist.
        /// </summary>
        /// <exception cref="iTunesPrefsNotFoundException">The preferences file is missing.</exception>
        /// <exception cref="iTunesXmlLibraryLocationNotFound">The preferences name no library.</exception>
        /// <exception cref="SubStringNotFoundException">The library location's data is incomplete.</exception>
        /// <exception cref="iTunesXmlLibraryNotFoundException">The library file is missing.</exception>
        public void Load()
        {
            string prefsPath = Path.Combine(iTunesFolder, "iTunesPrefs.xml");
            if (!File.Exists(prefsPath))
            {
                throw new iTunesPrefsNotFoundException(prefsPath);
            }

            string libraryPath = GetLibraryLocation(File.ReadAllText(prefsPath));
            if (!File.Exists(libraryPath))
            {
                throw new iTunesXmlLibraryNotFoundException(libraryPath);
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            XmlDocument document = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(libraryPath, settings))
            {
                document.Load(reader);
            }

            Dictionary<string, XmlElement> library = ReadDict((XmlElement)document.SelectSingleNode("/plist/dict"));
            Dictionary<string, XmlElement> tracks = library.ContainsKey("Tracks")
                ? ReadDict(library["Tracks"]) : new Dictionary<string, XmlElement>();

            MusicPlaylist = null;
            if (!library.ContainsKey("Playlists"))
            {
                return;
            }

            foreach (XmlElement playlistElement in library["Playlists"].SelectNodes("dict"))
            {
                Dictionary<string, XmlElement> playlist = ReadDict(playlistElement);
                if (!playlist.ContainsKey("Music") || playlist["Music"].Name != "true")
                {
                    continue;
                }

                MusicPlaylist = new iTunesPlaylist();
                if (!playlist.ContainsKey("Playlist Items"))
                {
                    return;
                }

                foreach (XmlElement item in playlist["Playlist Items"].SelectNodes("dict"))
                {
                    Dictionary<string, XmlElement> itemValues = ReadDict(item);
                    XmlElement trackElement;
                    if (itemValues.ContainsKey("Track ID")
                        && tracks.TryGetValue(itemValues["Track ID"].InnerText, out trackElement))
                    {
                        MusicPlaylist.Tracks.Add(new iTunesTrack(ReadDict(trackElement)));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Reads the library's path from the text of the preferences.
        /// </summary>
        /// <param name="prefs">Text of iTunesPrefs.xml.</param>
        /// <returns>Path of the library.</returns>
        private static string GetLibraryLocation(string prefs)
        {
            int keyIndex = prefs.IndexOf(LibraryLocationKey, StringComparison.Ordinal);
            if (keyIndex < 0)
            {
                throw new iTunesXmlLibraryLocationNotFound();
            }

            string rest = prefs.Substring(keyIndex + LibraryLocationKey.Length);
            int start = rest.IndexOf("<data>", StringComparison.Ordinal);
            if (start < 0)
            {
                throw new SubStringNotFoundException("<data>", rest);
            }

            start += "<data>".Length;
            int end = rest.IndexOf("</data>", start, StringComparison.Ordinal);
            if (end < 0)
            {
                throw new SubStringNotFoundException("</data>", rest);
            }

            byte[] data = Convert.FromBase64String(rest.Substring(start, end - start).Trim());
            return Encoding.Unicode.GetString(data).TrimEnd('\0');
        }

        /// <summary>
        /// Reads the key and value pairs of a property list dictionary.
        /// </summary>
        /// <param name="dict">The dict element.</param>
        /// <returns>Value elements by key.</returns>
        internal static Dictionary<string, XmlElement> ReadDict(XmlElement dict)
        {
            Dictionary<string, XmlElement> values = new Dictionary<string, XmlElement>();
            XmlElement key = null;

            foreach (XmlNode node in dict.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }

                if (key == null)
                {
                    key = element;
                    continue;
                }

                values[key.InnerText] = element;
                key = null;
            }

            return values;
        }
    }

    /// <summary>
    /// An iTunes playlist.
    /// </summary>
    public class iTunesPlaylist
    {
        /// <summary>
        /// The tracks in playlist order.
        /// </summary>
        public List<iTunesTrack> Tracks = new List<iTunesTrack>();
    }

    /// <summary>
    /// A track of the iTunes library.
    /// </summary>
    public class iTunesTrack
    {
        public string Name;
        public string Artist;
        public string AlbumArtist;
        public string Album;
        public string Genre;
        public string Location;
        public int TrackNumber;

        /// <summary>
        /// Duration in milliseconds.
        /// </summary>
        public int TotalTime;

        /// <summary>
        /// Takes the values of a track dictionary of the library.
        /// </summary>
        /// <param name="values">Value elements by key.</param>
        internal iTunesTrack(Dictionary<string, XmlElement> values)
        {
            Name = Text(values, "Name");
            Artist = Text(values, "Artist");
            AlbumArtist = Text(values, "Album Artist");
            Album = Text(values, "Album");
            Genre = Text(values, "Genre");
            Location = Text(values, "Location");

            int number;
            TrackNumber = int.TryParse(Text(values, "Track Number"), out number) ? number : 0;
            TotalTime = int.TryParse(Text(values, "Total Time"), out number) ? number : 0;
        }

        private static string Text(Dictionary<string, XmlElement> values, string key)
        {
            XmlElement element;
            return values.TryGetValue(key, out element) ? element.InnerText : null;
        }
    }
}
