namespace MusicPicker.Logic
{
    /// <summary>
    /// The player that plays the playlist.
    /// </summary>
    public enum PlayerUsage
    {
        Default,
        Custom
    };
}
