/*
 * Holds one track: its file location and the values of its tags. MusicFile(path) reads the tags
 * with TagLib; a missing or unreadable file keeps only its path. The XmlSerializer writes the
 * tracks inside MainOptions, so the class is public and has a parameterless constructor. The
 * default order, used by album.Tracks.Sort(), is by track number.
 */
using System;

namespace MusicPicker.Logic
{
    /// <summary>
    /// Represents a music file (a track).
    /// </summary>
    public class MusicFile : IComparable<MusicFile>, ICloneable
    {
        #region Public Properties

        public string FileLocation { get; set; }

        public string TrackName { get; set; }

        public string ArtistName { get; set; }

        public string AlbumName { get; set; }

        public string AlbumArtistName { get; set; }

        public string GenreName { get; set; }

        public int TrackNumber { get; set; }

        /// <summary>
        /// Gets or sets the duration in milliseconds.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets the duration as string ('[d ]mm:ss').
        /// </summary>
        public string DurationAsString
        {
            get { return Core.GetTimeString(Duration); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of MusicFile.
        /// </summary>
        public MusicFile()
        {
            CorrectValues();
        }

        /// <summary>
        /// Constructor of MusicFile that reads the tags of the file.
        /// </summary>
        /// <param name="path">Path of the file.</param>
        public MusicFile(string path)
        {
            FileLocation = path;

            try
            {
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    TrackName = file.Tag.Title;
                    ArtistName = file.Tag.FirstPerformer;
                    AlbumName = file.Tag.Album;
                    AlbumArtistName = file.Tag.FirstAlbumArtist;
                    GenreName = file.Tag.FirstGenre;
                    TrackNumber = (int)file.Tag.Track;
                    Duration = (int)file.Properties.Duration.TotalMilliseconds;
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file keeps its path and empty values.
            }

            CorrectValues();
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Replaces missing texts by empty ones, trims them and sets negative numbers to 0.
        /// </summary>
        public void CorrectValues()
        {
            FileLocation = FileLocation ?? string.Empty;
            TrackName = (TrackName ?? string.Empty).Trim();
            ArtistName = (ArtistName ?? string.Empty).Trim();
            AlbumName = (AlbumName ?? string.Empty).Trim();
            AlbumArtistName = (AlbumArtistName ?? string.Empty).Trim();
            GenreName = (GenreName ?? string.Empty).Trim();
            TrackNumber = Math.Max(TrackNumber, 0);
            Duration = Math.Max(Duration, 0);
        }

        /// <summary>
        /// Creates a copy of this track.
        /// </summary>
        /// <returns>Copy of the track.</returns>
        public MusicFile Clone()
        {
            return (MusicFile)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares the track numbers.
        /// </summary>
        /// <param name="other">Track to compare with.</param>
        /// <returns>Less than 0, 0 or greater than 0.</returns>
        public int CompareTo(MusicFile other)
        {
            return other == null ? 1 : TrackNumber.CompareTo(other.TrackNumber);
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
