/*
 * Holds one genre's name with its album selections, tracks and LibraryState entries;
 * Settings2.GroupTracks creates these objects and fills their lists by case-insensitive name or
 * folder matching.
 */
using System;
using System.Collections.Generic;
using MusicPicker.Logic;

sealed class Genre
{
    string _genreName;

    List<MusicSelection> _albums;

    List<MusicFile> _tracks;

    List<LibraryState> _artists;

    /// <summary>
    /// The lists start empty so GroupTracks can add to them right away; the public setters can
    /// still replace them, even with null.
    /// </summary>
    public Genre()
    {
        Name = String.Empty;
        Albums = new List<MusicSelection>();
        Tracks = new List<MusicFile>();
        Artists = new List<LibraryState>();
    }

    public string Name
    {
        get { return this._genreName; }
        set { this._genreName = value; }
    }

    public List<MusicSelection> Albums
    {
        get { return this._albums; }
        set { this._albums = value; }
    }

    public List<MusicFile> Tracks
    {
        get { return this._tracks; }
        set { this._tracks = value; }
    }

    public List<LibraryState> Artists
    {
        get { return this._artists; }
        set { this._artists = value; }
    }
}
