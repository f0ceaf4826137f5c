/*
 * Holds one artist as built by Core.GenerateMusicData. Albums collects albums whose album artist
 * matches, and Tracks collects tracks whose track artist matches. Both lists start empty, and the
 * album objects are shared with Core.Albums rather than copied.
 */
using System.Collections.Generic;

namespace MusicPicker.Logic
{
    /// <summary>
    /// Represents an artist/composer.
    /// </summary>
    internal class MusicArtist
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the list of albums.
        /// </summary>
        public List<MusicAlbum> Albums { get; set; }

        /// <summary>
        /// Gets or sets the list of tracks.
        /// </summary>
        public List<MusicFile> Tracks { get; set; }

        /// <summary>
        /// Constructor of MusicArtist.
        /// </summary>
        public MusicArtist()
        {
            this.Name = string.Empty;
            this.Albums = new List<MusicAlbum>();
            this.Tracks = new List<MusicFile>();
        }
    }
}
