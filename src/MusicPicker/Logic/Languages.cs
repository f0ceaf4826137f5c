namespace MusicPicker.Logic
{
    /// <summary>
    /// The language of the program, in the order of the language list in the options.
    /// </summary>
    public enum Languages
    {
        /// <summary>The language of the system.</summary>
        Default,
        English,
        German
    };
}
