using System;
using System.Windows.Forms;
using MusicPicker.Logic;

internal sealed class MusicFileListViewItem : ListViewItem
{
	#region Fields

	private MusicFile f;

	#endregion // Fields

	#region Ctors

	/// <summary>
	/// Initializes an instance of <see cref="MusicFileListViewItem"/> class.
	/// </summary>
	public MusicFileListViewItem() :
    base()
	{ }

	/// <summary>
	/// Initializes an instance of <see cref="MusicFileListViewItem"/> class.
	/// </summary>
	/// <param name="f"><see cref="MusicFile"/> object.</param>
	public MusicFileListViewItem( MusicFile f ) :
    this()
	{
		LoadTrack( f );
	}

	#endregion Ctors

	#region Methods

	/// <summary>
	/// Returns the related <see cref="MusicFile"/> object.
	/// </summary>
	/// <returns>The related <see cref="MusicFile"/> object.</returns>
	public MusicFile GetTrack()
	{
		return f;
	}

	/// <summary>
	/// Sets the related <see cref="MusicFile"/> object.
	/// </summary>
	/// <param name="f">The related <see cref="MusicFile"/> object.</param>
	private void SetMusicFile( MusicFile f )
	{
		this.f = f;
	}

	/// <summary>
	/// Sets the data in subitems.
	/// </summary>
	/// <param name="f"><see cref="MusicFile"/> object.</param>
	/// <exception cref="ArgumentNullException"><paramref name="f"/> is null.</exception>
	public void LoadTrack( MusicFile f )
	{
		if ( f == null ) { throw new ArgumentNullException( "f" ); }

		SetMusicFile( f );

		SubItems.Clear();
		Text = GetTrack().TrackNumber.ToString();
		SubItems.Add( GetTrack().TrackName );
		SubItems.Add( GetTrack().AlbumName );
		SubItems.Add( GetTrack().ArtistName );
		SubItems.Add( GetTrack().DurationAsString );
	}

	/// <summary>
	/// Creates a copy of current <see cref="MusicFileListViewItem"/>
	/// </summary>
	/// <returns><see cref="MusicFileListViewItem"/> object to return.</returns>
	public override object Clone()
	{
		MusicFileListViewItem f_ext = (MusicFileListViewItem) base.Clone();
		f_ext.LoadTrack( this.GetTrack() );

		return f_ext;
	}

	#endregion Methods
} // class MusicFileListViewItem
