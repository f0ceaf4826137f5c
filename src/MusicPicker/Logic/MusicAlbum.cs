/*
 * Holds one album as built by Core.GenerateMusicData. The name, artist and genre are copied from
 * the first track found in a folder, Location holds that folder's path, and Tracks holds that
 * folder's tracks. All strings start empty and the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace MusicPicker.Logic
{
    /// <summary>
    /// Represents a cd or similar (i.e. a collection of tracks).
    /// </summary>
    internal class MusicAlbum
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the artist name.
        /// </summary>
        public string ArtistName { get; set; }

        /// <summary>
        /// Gets or sets the genre name.
        /// </summary>
        public string GenreName { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the list of tracks.
        /// </summary>
        public List<MusicFile> Tracks { get; set; }

        /// <summary>
        /// Constructor of MusicAlbum.
        /// </summary>
        public MusicAlbum()
        {
            Name = string.Empty;
            ArtistName = string.Empty;
            GenreName = string.Empty;
            Location = string.Empty;
            Tracks = new List<MusicFile>();
        }

        /// <summary>
        /// Gets the total tracks time as string.
        /// </summary>
        /// <returns>Total tracks time as string ('[d ]mm:ss').</returns>
        public string GetTracksTimeString()
        {
            // Durations are summed by Core.GetTracksTimeString, which skips tracks without a
            // positive duration. An album with no tracks gives 0:00.
            return Core.GetTracksTimeString(this.Tracks);
        }
    }
}
