namespace MusicPicker.Logic
{
    /// <summary>
    /// Where the tracks of the library come from.
    /// </summary>
    public enum MusicSource
    {
        Directories,
        iTunes
    };
}
