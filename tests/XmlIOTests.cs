/*
 * Writes a ConfigData to a fresh temp folder and reads it back. It then checks the failure cases:
 * importing a missing file or the wrong type gives null, and exporting null returns false.
 */
using System.IO;
using WindowsFormsApp12;
using Xunit;

public class XmlIOTests
{
    [Fact]
    public void ConfigDataRoundTripsAndFailuresGiveNullOrFalse()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "config.xml");

        ConfigData saved = new ConfigData { IPAddress = "127.0.0.1", Port = 8080, Lim = 3 };
        Assert.True(XmlIO.Export(path, saved));
        ConfigData loaded = (ConfigData)XmlIO.Import(path, typeof(ConfigData));
        Assert.Equal("127.0.0.1", loaded.IPAddress);
        // Port and Lim are compared as unsigned values, hence the u suffix.
        Assert.Equal(8080u, loaded.Port);
        Assert.Equal(3u, loaded.Lim);

        Assert.Null(XmlIO.Import(Path.Combine(dir, "missing.xml"), typeof(ConfigData)));
        // The file holds ConfigData, so reading it as ERRDATA fails and yields null.
        Assert.Null(XmlIO.Import(path, typeof(ERRDATA)));
        Assert.False(XmlIO.Export(Path.Combine(dir, "null.xml"), null));
    }
}
