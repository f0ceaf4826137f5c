/*
 * The options and the track list as Core.SaveOptions writes them to MainOptions.xml with the
 * XmlSerializer, and as Core.LoadOptions reads them back.
 */
namespace MusicPicker.Logic
{
    /// <summary>
    /// Serializable options of the program.
    /// </summary>
    public class MainOptions
    {
        public string[] Directories { get; set; }

        public string FileExtensions { get; set; }

        public PlayerUsage PlayerUsage { get; set; }

        public string CustomPlayerPath { get; set; }

        public string CustomPlayerCommandLine { get; set; }

        public Languages Language { get; set; }

        public bool DisplayIconOnMusicChoiceButtons { get; set; }

        public MusicSource MusicSource { get; set; }

        public MusicFile[] Tracks { get; set; }
    }
}
