using System;
using System.Windows.Forms;
using MusicPicker.Logic;

internal sealed class MusicFileListViewItem : ListViewItem
{
	#region Fields

	private MusicFile track;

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
	/// <param name="track"><see cref="MusicFile"/> object.</param>
	public MusicFileListViewItem( MusicFile track ) :
    this()
	{
		LoadTrack( track );
	}

	#endregion Ctors

	#region Methods

	/// <summary>
	/// Returns the related <see cref="MusicFile"/> object.
	/// </summary>
	/// <returns>The related <see cref="MusicFile"/> object.</returns>
	public MusicFile GetTrack()
	{
		return track;
	}

	/// <summary>
	/// Sets the related <see cref="MusicFile"/> object.
	/// </summary>
	/// <param name="track">The related <see cref="MusicFile"/> object.</param>
	private void SetMusicFile( MusicFile track )
	{
		this.track = track;
	}

	/// <summary>
	/// Sets the data in subitems.
	/// </summary>
	/// <param name="track"><see cref="MusicFile"/> object.</param>
	/// <exception cref="ArgumentNullException"><paramref name="track"/> is null.</exception>
	public void LoadTrack( MusicFile track )
	{
		if ( track == null ) { throw new ArgumentNullException( "track" ); }

		SetMusicFile( track );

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
		MusicFileListViewItem clone = (MusicFileListViewItem) base.Clone();
		clone.LoadTrack( this.GetTrack() );

		return clone;
	}

	#endregion Methods
} // class MusicFileListViewItem
