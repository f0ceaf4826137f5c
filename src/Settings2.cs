using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using MusicPicker;
using MusicPicker.Logic;
using iTunesXmlLibrary;

/// <summary>
/// Hauptoptions
/// </summary>
sealed class Settings2 : ICloneable
{
    #region private Member et. al.

    /// <summary>
    /// Pfade der Musikordner
    /// </summary>
    private List<String> _directories;
    /// <summary>
    /// Dateiendungen der Musikdateien (durch Komma getrennt)
    /// </summary>
    private String _fileExtensions;
    /// <summary>
    /// Zufallszahlengenerator für den Zufall verwenden
    /// </summary>
    private Random _random;
    /// <summary>
    /// Auswahl des zu verwendenden Wiedergabeprogrammes
    /// </summary>
    private PlayerUsage _playerUsage;
    /// <summary>
    /// Pfad des Wiedergabeprogrammes (wenn der Benutzer ein anderes wünscht)
    /// </summary>
    private String _customPlayerPath;
    /// <summary>
    /// Befehlszeile des Wiedergabeprogrammes
    /// </summary>
    private String _customPlayerCommandLine;
    /// <summary>
    /// Pfad der Optionsdatei
    /// </summary>
    private String _optionsPath;
    /// <summary>
    /// Sprache des Programmes
    /// </summary>
    private Languages _language;
    /// <summary>
    /// Bild der Buttons, die der Benutzer anklicken kann, anzeigen
    /// </summary>
    private Boolean _displayIconOnMusicChoiceButtons;
    /// <summary>
    /// Quelle der Musikdateien
    /// </summary>
    private MusicSource _musicSource;
    /// <summary>
    /// Liste der Musikdateien
    /// </summary>
    private List<MusicFile> _tracks;
    /// <summary>
    /// Liste der Alben mit ihren Zugehörigen
    /// </summary>
    private List<MusicSelection> _albums;
    /// <summary>
    /// Liste der Interpreten mit ihren Zugehörigen
    /// </summary>
    private List<LibraryState> _artists;
    /// <summary>
    /// Liste der Musikrichtungen mit ihren Zugehörigen
    /// </summary>
    private List<Genre> _genres;

    #endregion

    #region Constructor

    /// <summary>
    /// Erstellt eine neue Instanz der Hauptoptionen
    /// </summary>
    public Settings2()
    {
        Directories = new List<String>();
        FileExtensions = TextResources.DefaultFileExtensions;
        Randomizer = new Random();
        PlayerMode = PlayerUsage.Default;
        CustomPlayerPath = String.Empty;
        CustomPlayerCommandLine = String.Format(TextResources.DefaultCommandLine, TextResources.MusicFilenamePlaceholder);
        OptionsFilePath = Path.Combine(EnsureAppDataFolder(), TextResources.OptionfileName);
        DisplayIconOnButtons = true;
        TrackSource = MusicSource.Directories;
        Tracks = new List<MusicFile>();
        Albums = new List<MusicSelection>();
        Artists = new List<LibraryState>();
        Genres = new List<Genre>();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Holt die Liste mit den Pfaden der Musikordner
    /// </summary>
    public List<String> Directories
    {
        get { return this._directories; }
        private set { this._directories = value; }
    }

    /// <summary>
    /// Holt oder setzt den Wert für die dateiendungen der zu akzeptierenden Musikdateien
    /// </summary>
    public String FileExtensions
    {
        get { return this._fileExtensions; }
        set { this._fileExtensions = value; }
    }

    /// <summary>
    /// Holt den der Wert für den Zufallszahlengenerator
    /// </summary>
    public Random Randomizer
    {
        get { return this._random; }
        private set { this._random = value; }
    }

    /// <summary>
    /// Wert zur Auswahl des zu verwendenden Wiedergabeprogrammes
    /// </summary>
    public PlayerUsage PlayerMode
    {
        get { return this._playerUsage; }
        set { this._playerUsage = value; }
    }

    /// <summary>
    /// Holt oder setzt den Pfad des Wiedergabeprogrammes (wenn der Benutzer ein anderes wünscht)
    /// </summary>
    public String CustomPlayerPath
    {
        get { return this._customPlayerPath; }
        set { this._customPlayerPath = value; }
    }

    /// <summary>
    /// Holt oder setzt die Befehlszeile des Wiedergabeprogrammes
    /// </summary>
    public String CustomPlayerCommandLine
    {
        get { return this._customPlayerCommandLine; }
        set { this._customPlayerCommandLine = value; }
    }

    /// <summary>
    /// Holt den Pfad der Optionendatei
    /// </summary>
    public String OptionsFilePath 
    {
        get { return this._optionsPath; }
        private set { this._optionsPath = value; }
    }

    /// <summary>
    /// Holt oder setzt die Programmsprache
    /// </summary>
    public Languages Language
    {
        get { return this._language; }
        set { this._language = value; }
    }

    /// <summary>
    /// Holt oder setzt einen Wert der angibt ob ein Symbol der Wiedergabeprogramme angezeigt werden soll
    /// </summary>
    public Boolean DisplayIconOnButtons
    {
        get { return this._displayIconOnMusicChoiceButtons; }
        set { this._displayIconOnMusicChoiceButtons = value; }
    }

    /// <summary>
    /// Holt oder setzt die Quelle der Musikdateien
    /// </summary>
    public MusicSource TrackSource
    {
        get { return this._musicSource; }
        set { this._musicSource = value; }
    }

    /// <summary>
    /// Holt die Liste der Musikdateien
    /// </summary>
    public List<MusicFile> Tracks
    {
        get { return this._tracks; }
        private set { this._tracks = value; }
    }

    /// <summary>
    /// Holt die Liste der Alben mit ihren Zugehörigen Stücken
    /// </summary>
    public List<MusicSelection> Albums
    {
        get { return this._albums; }
        private set { this._albums = value; }
    }

    /// <summary>
    /// Holt die Liste der Interpreten mit ihren Zugehörigen Alben und Stücken
    /// </summary>
    public List<LibraryState> Artists
    {
        get { return this._artists; }
        private set { this._artists = value; }
    }

    /// <summary>
    /// Holt die Liste der Genres mit ihren Zugehörigen Stücken
    /// </summary>
    public List<Genre> Genres
    {
        get { return this._genres; } 
        private set { this._genres = value; }
    }

    #endregion

    #region public Methods

    /// <summary>
    /// Zerlegt die Dateiendungen in einzelne Einträge
    /// </summary>
    /// <returns>Die einzelnen Dateiendungen ohne Leerzeichen</returns>
    public String[] SplitFileExtensions()
    {
        if (String.IsNullOrEmpty(FileExtensions))
            return new String[0];

        String[] filters = FileExtensions.Split(',');
        if (filters == null || filters.Length == 0)
            return new String[0];

        for (int i = 0; i < filters.Length; i++)
        {
            filters[i] = filters[i].Trim();
        }

        return filters;
    }

    /// <summary>
    /// Holt den Pfad des Programmverzeichnisses im Benutzerprofil und legt es bei Bedarf an
    /// </summary>
    public String EnsureAppDataFolder()
    {
        String path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        path = Path.Combine(path, TextResources.ApplicationName);

        if (Directory.Exists(path))
            return path;

        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// Speichert die Optionen in einer Datei
    /// </summary>
    public void Save()
    {
        MainOptions options = new MainOptions();

        options.Directories = this.Directories.ToArray();
        options.FileExtensions = FileExtensions;
        options.PlayerUsage = PlayerMode;
        options.CustomPlayerPath = CustomPlayerPath;
        options.CustomPlayerCommandLine = CustomPlayerCommandLine;
        options.Language = Language;
        options.DisplayIconOnMusicChoiceButtons = DisplayIconOnButtons;
        options.MusicSource = TrackSource;
        options.Tracks = Tracks.ToArray();

        using (StreamWriter writer = new StreamWriter(OptionsFilePath, false, Encoding.UTF8))
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MainOptions));
            serializer.Serialize(writer, options);
        }
    }

    /// <summary>
    /// Stellt die letzten Optionen anhand der im Benutzerprofil gespeicherten Optionen wieder her
    /// </summary>
    public void Load()
    {
        // die Datei mit den Optionen muss existieren
        if (!File.Exists(OptionsFilePath))
        { return; }

        MainOptions options;
        using (StreamReader reader = new StreamReader(OptionsFilePath, Encoding.UTF8))
        using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MainOptions));
            options = (MainOptions)serializer.Deserialize(xmlReader);
        }

        Directories.Clear();
        if (options.Directories != null)
        {
            Directories.AddRange(options.Directories);
        }

        if (!String.IsNullOrEmpty(options.FileExtensions))
        {
            options.FileExtensions = options.FileExtensions.Trim();
            if (!String.IsNullOrEmpty(options.FileExtensions))
                this.FileExtensions = options.FileExtensions;
        }

        PlayerMode = options.PlayerUsage;
        CustomPlayerPath = options.CustomPlayerPath;
        CustomPlayerCommandLine = options.CustomPlayerCommandLine;
        Language = options.Language;
        DisplayIconOnButtons = options.DisplayIconOnMusicChoiceButtons;
        TrackSource = options.MusicSource;
        Tracks.Clear();
        Albums.Clear();
        Artists.Clear();
        Genres.Clear();
        if (options.Tracks != null)
        {
            Tracks.AddRange(options.Tracks);
        }

        GroupTracks();
    }

    /// <summary>
    /// Sortiert die Liste der Musikstücke in die Alben, Interpreten und Genres ein.
    /// </summary>
    public void GroupTracks()
    {
        Albums.Clear();
        Artists.Clear();
        Genres.Clear();

        foreach (MusicFile file in Tracks)
        {
            // das Album wird anhand des Ordners der Musikdatei bestimmt
            String folder = Path.GetDirectoryName(file.FileLocation);

            MusicSelection currentAlbum = null;
            foreach (MusicSelection album in Albums)
            {
                if (String.Equals(album.Directory, folder, StringComparison.OrdinalIgnoreCase))
                {
                    album.Tracks.Add(file);
                    currentAlbum = album;
                    break;
                }
            }

            if (currentAlbum == null)
            {
                currentAlbum = new MusicSelection();
                currentAlbum.Name = file.AlbumName;
                currentAlbum.ArtistName = file.AlbumArtistName;
                currentAlbum.GenreName = file.GenreName;
                currentAlbum.Directory = folder;
                currentAlbum.Tracks.Add(file);
                Albums.Add(currentAlbum);
            }

            // Interpret des Albums ablegen und das Album bei ihm eintragen
            if (!String.IsNullOrEmpty(currentAlbum.ArtistName))
            {
                LibraryState albumArtist = null;
                foreach (LibraryState artist in Artists)
                {
                    if (String.Equals(artist.GetName(), currentAlbum.ArtistName, StringComparison.OrdinalIgnoreCase))
                    {
                        albumArtist = artist;
                        break;
                    }
                }

                if (albumArtist == null)
                {
                    albumArtist = new LibraryState();
                    albumArtist.SetName(currentAlbum.ArtistName);
                    Artists.Add(albumArtist);
                }

                MusicSelection existingAlbum = null;
                foreach (MusicSelection album in albumArtist.GetFolders())
                {
                    if (String.Equals(album.Name, currentAlbum.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        existingAlbum = album;
                        break;
                    }
                }

                if (existingAlbum == null)
                {
                    albumArtist.GetFolders().Add(currentAlbum);
                }
            }

            // Interpret des Stückes ablegen und das Stück bei ihm eintragen
            if (!String.IsNullOrEmpty(file.ArtistName))
            {
                LibraryState trackArtist = null;
                foreach (LibraryState artist in Artists)
                {
                    if (String.Equals(artist.GetName(), file.ArtistName, StringComparison.OrdinalIgnoreCase))
                    {
                        trackArtist = artist;
                        break;
                    }
                }

                if (trackArtist == null)
                {
                    trackArtist = new LibraryState();
                    trackArtist.SetName(file.ArtistName);
                    Artists.Add(trackArtist);
                }

                trackArtist.GetFiles().Add(file);
            }

            // Genre des Albums ablegen und das Album samt Interpret dort eintragen
            if (!String.IsNullOrEmpty(currentAlbum.GenreName))
            {
                Genre albumGenre = null;
                foreach (Genre genre in Genres)
                {
                    if (String.Equals(genre.Name, currentAlbum.GenreName, StringComparison.OrdinalIgnoreCase))
                    {
                        albumGenre = genre;
                        break;
                    }
                }

                if (albumGenre == null)
                {
                    albumGenre = new Genre();
                    albumGenre.Name = currentAlbum.GenreName;
                    Genres.Add(albumGenre);
                }

                MusicSelection genreAlbum = null;
                foreach (MusicSelection album in albumGenre.Albums)
                {
                    if (String.Equals(album.Directory, currentAlbum.Directory, StringComparison.OrdinalIgnoreCase))
                    {
                        genreAlbum = album;
                        break;
                    }
                }

                if (genreAlbum == null)
                {
                    albumGenre.Albums.Add(currentAlbum);
                }

                if (!String.IsNullOrEmpty(currentAlbum.ArtistName))
                {
                    LibraryState genreArtist = null;
                    foreach (LibraryState artist in albumGenre.Artists)
                    {
                        if (String.Equals(artist.GetName(), currentAlbum.ArtistName, StringComparison.OrdinalIgnoreCase))
                        {
                            genreArtist = artist;
                            break;
                        }
                    }

                    if (genreArtist == null)
                    {
                        genreArtist = new LibraryState();
                        genreArtist.SetName(currentAlbum.ArtistName);
                        albumGenre.Artists.Add(genreArtist);
                    }

                    MusicSelection artistAlbum = null;
                    foreach (MusicSelection album in genreArtist.GetFolders())
                    {
                        if (String.Equals(album.Directory, currentAlbum.Directory, StringComparison.OrdinalIgnoreCase))
                        {
                            artistAlbum = album;
                            break;
                        }
                    }

                    if (artistAlbum == null)
                    {
                        genreArtist.GetFolders().Add(currentAlbum);
                    }
                }
            }

            // Genre des Stückes ablegen und das Stück samt Interpret dort eintragen
            if (!String.IsNullOrEmpty(file.GenreName))
            {
                Genre trackGenre = null;
                foreach (Genre genre in Genres)
                {
                    if (String.Equals(genre.Name, file.GenreName, StringComparison.OrdinalIgnoreCase))
                    {
                        trackGenre = genre;
                        break;
                    }
                }

                if (trackGenre == null)
                {
                    trackGenre = new Genre();
                    trackGenre.Name = file.GenreName;
                    Genres.Add(trackGenre);
                }

                trackGenre.Tracks.Add(file);

                if (!String.IsNullOrEmpty(file.ArtistName))
                {
                    LibraryState genreTrackArtist = null;
                    foreach (LibraryState artist in trackGenre.Artists)
                    {
                        if (String.Equals(artist.GetName(), file.ArtistName, StringComparison.OrdinalIgnoreCase))
                        {
                            genreTrackArtist = artist;
                            break;
                        }
                    }

                    if (genreTrackArtist == null)
                    {
                        genreTrackArtist = new LibraryState();
                        genreTrackArtist.SetName(file.ArtistName);
                        trackGenre.Artists.Add(genreTrackArtist);
                    }

                    genreTrackArtist.GetFiles().Add(file);
                }
            }
        }

        foreach (MusicSelection album in Albums)
        {
            if (album.Tracks.Count >= 2)
                album.Tracks.Sort();
        }
    }

    /// <summary>
    /// Durchsucht die angegebenen Pfade nach Musikdateien
    /// </summary>
    /// <returns>
    /// true wenn alle Ordner durchsucht wurden, false wenn der Vorgang abgebrochen wurde.
    /// </returns>
    public Boolean ScanDirectories(CancelCheck callback)
    {
        if (callback != null)
        {
            if (callback())
            { return false; }
        }

        // Dateiendungen aufbereiten
        String[] filters = SplitFileExtensions();

        // Liste der Musicktücke löschen
        this.Tracks.Clear();
        this.Albums.Clear();
        this.Artists.Clear();
        this.Genres.Clear();

        foreach (String directory in Directories)
        {
            if (callback != null)
            {
                if (callback())
                { return false; }
            }

            // Dateien anhand der Dateiendungen auslesen
            foreach (String filter in filters)
            {
                String searchPattern = String.Format("*.{0}", filter);

                if (!ScanDirectory(directory, searchPattern, callback))
                { return false; }
            }
        }

        //Alben, Interpreten und Genres auslesen
        this.GroupTracks();

        return true;
    }

    /// <summary>
    /// Liest die Musikstücke aus der iTunes-Bibliothek
    /// </summary>
    /// <exception cref="iTunesNotInstalledException">
    /// Wird geworfen, wenn iTunes nicht installiert ist.
    /// </exception>
    /// <returns>
    /// true wenn die Bibliothek gelesen wurde, false wenn der Vorgang abgebrochen wurde oder keine Musikliste vorhanden ist.
    /// </returns>
    public Boolean ImportFromITunes(CancelCheck callback)
    {
        if (callback != null)
        {
            if (callback())
            { return false; }
        }

        // Liste der Musicktücke löschen
        this.Tracks.Clear();
        this.Albums.Clear();
        this.Artists.Clear();
        this.Genres.Clear();

        if (!iTunesXmlLib.IsiTunesInstalled())
        {
            throw new iTunesNotInstalledException();
        }

        iTunesXmlLib xml = new iTunesXmlLib();
        xml.Load();
        if (xml.MusicPlaylist == null)
        {
            return false;
        }

        // Titel anhand der Musikliste auslesen
        foreach (iTunesTrack track in xml.MusicPlaylist.Tracks)
        {
            MusicFile file = new MusicFile();
            file.AlbumName = track.Album;
            file.AlbumArtistName = track.AlbumArtist;
            file.ArtistName = track.Artist;
            file.Duration = track.TotalTime;

            Uri fileLocation;
            if (Uri.TryCreate(track.Location, UriKind.Absolute, out fileLocation))
            {
                file.FileLocation = fileLocation.AbsolutePath;
                if (String.IsNullOrEmpty(file.FileLocation))
                    continue;
                if (file.FileLocation.StartsWith(@"/") && file.FileLocation.Length > 1)
                {
                    file.FileLocation = file.FileLocation.Substring(1);
                }
                file.FileLocation = Uri.UnescapeDataString(file.FileLocation);
                file.FileLocation = file.FileLocation.Replace(@"/", @"\");
            }
            else
            {
                file.FileLocation = track.Location;
            }
            
            file.GenreName = track.Genre;
            file.TrackName = track.Name;
            file.TrackNumber = track.TrackNumber;
            file.CorrectValues();

            this.Tracks.Add(file);
        }

        //Alben, Interpreten und Genres auslesen
        this.GroupTracks();

        return true;
    }

    /// <summary>
    /// Erstellt eine 1:1 Kopie dieser Optionen
    /// </summary>
    /// <returns>
    /// Eine neue Instanz mit den aktuellen Optionswerten
    /// </returns>
    public Settings2 DeepCopy()
    {
        Settings2 options = (Settings2)this.MemberwiseClone();

        options.Directories = new List<String>();
        foreach (String dir in this.Directories)
        {
            options.Directories.Add(dir);
        }

        options.Albums = new List<MusicSelection>(this.Albums);
        options.Artists = new List<LibraryState>(this.Artists);
        options.Genres = new List<Genre>(this.Genres);

        options.Tracks = new List<MusicFile>();
        foreach (MusicFile track in this.Tracks)
        {
            MusicFile t = track.Clone();
            options.Tracks.Add(t);
        }

        return options;
    }

    /// <summary>
    /// Zeigt eine Fehlerdialog an
    /// </summary>
    /// <param name="text">Der Text der Fehlerdialog</param>
    public void ShowError(String text)
    {
        MessageBox.Show(text, TextResources.ErrorMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Zeigt eine Frage an
    /// </summary>
    /// <param name="text">Der Text der Frage</param>
    /// <param name="buttons">Kombination der Buttons</param>
    /// <param name="defaultButton">Voreingestellter Button</param>
    /// <returns>
    /// Ergebnis der Frage</returns>
    public DialogResult AskQuestion(String text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)     
    {
        return MessageBox.Show(text, TextResources.QuestionMessageBoxTitle, buttons, MessageBoxIcon.Question, defaultButton);
    }

    /// <summary>
    /// Überprüft das eingestellte Wiedergabeprogramm, ob dieses so vorhanden ist.
    /// </summary>
    /// <returns>
    /// Wenn alles gültig ist gibt dise Methode true zurück. Andernfalls wird eine Meldung angezeigt und false gibt die Methode zurück.
    /// </returns>
    public Boolean ValidateCustomPlayer()
    {
        String msg;

        if (String.IsNullOrEmpty(CustomPlayerPath))
        {
            msg = String.Format(TextResources.OptionsSaveWarningNoPath, TextResources.MediaChoiceTabCustom, TextResources.MediaChoiceTabCustomReselect);
            ShowError(msg);
            return false;
        }

        if (!File.Exists(CustomPlayerPath))
        {
            msg = String.Format(TextResources.OptionsSaveWarningNoPath, String.Format(TextResources.MediaChoiceTabCustomPathNotFound, CustomPlayerPath), TextResources.MediaChoiceTabCustomReselect);
            ShowError(msg);
            return false;
        }

        if (String.IsNullOrEmpty(CustomPlayerCommandLine))
        {
            msg = String.Format(TextResources.OptionsSaveWarningNoPath, TextResources.MediaChoiceTabCustomCommandLineMissing, TextResources.MediaChoiceTabCustomReselect);
            ShowError(msg);
            return false;
        }

        if (!CustomPlayerCommandLine.Contains(TextResources.MusicFilenamePlaceholder))
        {
            msg = String.Format(TextResources.OptionsSaveWarningNoPath, String.Format(TextResources.MediaChoiceTabCustomCommandLineNotFound, CustomPlayerCommandLine, TextResources.MusicFilenamePlaceholder), TextResources.MediaChoiceTabCustomReselect);
            ShowError(msg);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Setzt die ausgewählte Spradche für das Programm
    /// </summary>
    public void ApplyCulture()
    {
        switch (this.Language)
        {
            case Languages.English:
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(TextResources.English, false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(TextResources.English, false);
                    break;
                }

            case Languages.German:
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(TextResources.German, false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(TextResources.German, false);
                    break;
                }
        }
    }

    /// <summary>
    /// Gibt eine Zeitangaben in Textform aus
    /// </summary>
    /// <param name="milliseconds">Zeitangabe in Millisekunden</param>
    /// <returns>Ein String der Form hh:mm:ss</returns>
    public static String FormatDuration(Int32 milliseconds)
    {
        Int32 sec = 0;
        Int32 min = 0;

        if (milliseconds >= 1000)
        {
            sec = milliseconds / 1000;
            milliseconds -= (sec * 1000);
            if (milliseconds >= 500)
            {
                milliseconds = 0;
                sec++;
            }
        }

        if (sec >= 60)
        {
            min = sec / 60;
            sec -= (min * 60);
        }

        Int32 hour = 0;
        if (min >= 60)
        {
            hour = min / 60;
            min -= (hour * 60);
        }

        Int32 days = 0;
        if (hour >= 24)
        {
            days = hour / 24;
            hour -= (days * 24);
        }

        // fertig machen
        StringBuilder text = new StringBuilder(24);
        if (days > 0)
        {
            if (text.Length > 0)
                text.Append(" / ");
            text.AppendFormat("{0} {1}", days, TextResources.DayDisplay);
        }

        String minuteFormat = @"00";
        if (min <= 9 && hour <= 0)
            minuteFormat = @"0";
        else
            minuteFormat = @"00";

        if (hour > 0)
        {
            if (text.Length > 0)
                text.Append(" / ");
            text.AppendFormat("{0}:", hour);
        }

        text.AppendFormat(@"{0}:{1}", min.ToString(minuteFormat), sec.ToString(@"00"));

        return text.ToString();
    }

    #endregion

    #region private Methods

    /// <summary>
    /// Durchsucht einen Ordner samt Unterordnern nach Musikdateien
    /// </summary>
    /// <param name="directory">Der zu durchsuchende Ordner</param>
    /// <param name="searchPattern">Das Suchmuster der Dateien</param>
    /// <param name="callback">Abfrage, ob der Vorgang abgebrochen werden soll</param>
    /// <returns>
    /// true wenn der Ordner durchsucht wurde, false wenn der Vorgang abgebrochen wurde.
    /// </returns>
    private Boolean ScanDirectory(String directory, String searchPattern, CancelCheck callback)
    {
        if (callback != null)
        {
            if (callback())
            { return false; }
        }

        if (!Directory.Exists(directory))
        { return true; }

        String[] files = Directory.GetFiles(directory, searchPattern);
        if (files != null && files.Length > 0)
        {
            foreach (String path in files)
            {
                MusicFile file = new MusicFile(path);
                Tracks.Add(file);
            }
        }

        String[] subDirectories = Directory.GetDirectories(directory);
        foreach (String subDirectory in subDirectories)
        {
            if (!ScanDirectory(subDirectory, searchPattern, callback))
            { return false; }
        }

        return true;
    }

    #endregion

    #region ICloneable Members

    /// <summary>
    /// Erstellt eine 1:1 Kopie dieser Optionen (Untertyp der ICloneable Schnittstelle)
    /// </summary>
    /// <returns>
    /// Eine neue Instanz mit den aktuellen Optionswerten
    /// </returns>
    Object ICloneable.Clone()
    {
        return this.DeepCopy();
    }

    #endregion

    /// <summary>
    /// Abfrage, ob ein laufender Vorgang abgebrochen werden soll
    /// </summary>
    public delegate Boolean CancelCheck();
}
