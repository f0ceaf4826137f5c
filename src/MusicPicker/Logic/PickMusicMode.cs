/*
 * Names the ways music can be picked: general modes, modes limited to one artist or genre, and
 * search.
 */
namespace MusicPicker.Logic
{
    enum PickMusicMode
    {
        Music,
        Album,
        Song,
        Artist,
        MusicOfArtist,
        AlbumOfArtist,
        SongOfArtist,
        AllOfArtist,
        Genre,
        MusicOfGenre,
        AlbumOfGenre,
        SongOfGenre,
        ArtistOfGenre,
        AllOfGenre,
        SearchOrRandom,
        Search
    };
}
