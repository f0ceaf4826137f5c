using System.IO;
using MusicPicker.Logic;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void MissingFile()
    {
        MusicFile f = new MusicFile("/nonexistent/a.mp3");
        Assert.Equal("/nonexistent/a.mp3", f.FileLocation);
        Assert.Equal("Album", Localization.GetString("AlbumCount"));
    }
}
