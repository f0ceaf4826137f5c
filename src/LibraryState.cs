using System.Collections.Generic;

using MusicPicker.Logic;

/// <summary>
/// Holds a name, a list of <see cref="MusicSelection"/> objects and a list of music files.
/// </summary>
internal sealed class LibraryState
{
	private string m_sName;
	private List<MusicSelection> m_oFolders;
    private List<MusicFile> m_oFiles;

	/// <summary>
	/// Creates an instance of <see cref="LibraryState"/> class.
	/// </summary>
	public LibraryState()
	{
		SetName( string.Empty );
		SetFolders( new List<MusicSelection>() );
		SetFiles( new List<MusicFile>() );
	}

	/// <summary>
	/// Returns the currently set name.
	/// </summary>
	/// <returns>The currently set name.</returns>
	public string GetName()
	{
		return m_sName;
	}

	/// <summary>
	/// Sets the name.
	/// </summary>
	/// <param name="value">The name to set.</param>
	public void SetName( string value )
	{
		m_sName = value;
	}

	/// <summary>
	/// Returns the list of <see cref="MusicSelection"/> objects.
	/// </summary>
	/// <returns>The list of <see cref="MusicSelection"/> objects.</returns>
	public List<MusicSelection> GetFolders()
	{
        return m_oFolders;
	}

	/// <summary>
	/// Sets the list of <see cref="MusicSelection"/> objects.
	/// </summary>
	/// <param name="value">The list to set.</param>
	public void SetFolders( List<MusicSelection> value )
	{
        m_oFolders = value;
	}

    /// <summary>
    /// Returns the currently held files.
    /// </summary>
    /// <returns>The currently held files.</returns>
	public List<MusicFile> GetFiles()
    {
        return m_oFiles;
    }

    /// <summary>
    /// Sets the currently held files.
    /// </summary>
    /// <param name="value">The files to set.</param>
	public void SetFiles( List<MusicFile> value )
    {
        m_oFiles = value;
    }
}
