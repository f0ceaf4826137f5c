using System.Collections.Generic;

namespace MusicPicker.Logic
{
    class MusicGenre
    {
        /// <summary>
        /// The name of the genre.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The albums of the genre.
        /// </summary>
        public List<MusicAlbum> Albums { get; set; }

        /// <summary>
        /// The tracks of the genre.
        /// </summary>
        public List<MusicFile> Tracks { get; set; }

        /// <summary>
        /// The artists of the genre.
        /// </summary>
        public List<MusicArtist> Artists { get; set; }

        /// <summary>
        /// Initialises the class.
        /// </summary>
        public MusicGenre()
        {
            Name = string.Empty;
            Albums = new List<MusicAlbum>();
            Tracks = new List<MusicFile>();
            Artists = new List<MusicArtist>();
        }
    }
}
