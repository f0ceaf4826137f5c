/*
 * Stand-in for the iTunes XML library, which can't be had here: the errors that reading iTunes'
 * own files can meet.
 */
using System;

namespace iTunesXmlLibrary
{
    /// <summary>
    /// iTunes is not installed.
    /// </summary>
    public class iTunesNotInstalledException : Exception
    {
    }

    /// <summary>
    /// The preferences file of iTunes is missing.
    /// </summary>
    public class iTunesPrefsNotFoundException : Exception
    {
        public string FileName { get; private set; }

        public iTunesPrefsNotFoundException(string fileName)
        {
            FileName = fileName;
        }
    }

    /// <summary>
    /// The preferences of iTunes name no library location.
    /// </summary>
    public class iTunesXmlLibraryLocationNotFound : Exception
    {
    }

    /// <summary>
    /// The library file of iTunes is missing.
    /// </summary>
    public class iTunesXmlLibraryNotFoundException : Exception
    {
        public string FileName { get; private set; }

        public iTunesXmlLibraryNotFoundException(string fileName)
        {
            FileName = fileName;
        }
    }

    /// <summary>
    /// A substring that the data must hold is missing.
    /// </summary>
    public class SubStringNotFoundException : Exception
    {
        public string SubString { get; private set; }

        public string DataString { get; private set; }

        public SubStringNotFoundException(string subString, string dataString)
        {
            SubString = subString;
            DataString = dataString;
        }
    }
}
