/*
 * Checks HashCalculator by deserializing small XML configs and comparing their hashes, and by
 * checking text hashes against a known MD5 digest and against null results.
 */
using System.IO;
using System.Xml.Serialization;
using CommonLibrary.FileDefinitions;
using KryptoModule.Hash;
using Xunit;

public class HashCalculatorTests
{
    private static string HashOfConfig(string hash, string version, string baud)
    {
        // Baud is not a SystemConfig member, so it lands in Settings through XmlAnyElement, while
        // Hash and Version fill Documentation.
        string xml = "<SystemConfig><Documentation><Hash>" + hash + "</Hash><Version>" + version
            + "</Version></Documentation><Baud>" + baud + "</Baud></SystemConfig>";
        var config = (SystemConfig)new XmlSerializer(typeof(SystemConfig)).Deserialize(new StringReader(xml));
        return new HashCalculator().GetHashFor(config);
    }

    [Fact]
    public void ConfigHashIgnoresDocumentationButNotSettings()
    {
        string hash = HashOfConfig("aa", "1", "9600");
        Assert.Matches("^[0-9a-f]{32}$", hash);
        // Changing only the Documentation values must keep the hash, while changing Baud from 9600
        // to 19200 must alter it.
        Assert.Equal(hash, HashOfConfig("bb", "7", "9600"));
        Assert.NotEqual(hash, HashOfConfig("aa", "1", "19200"));
    }

    [Fact]
    public void TextHashIsMd5AndEmptyTextHasNone()
    {
        var calculator = new HashCalculator();
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", calculator.GetHashForAny("abc"));
        Assert.Null(calculator.GetHashForAny(null));
        Assert.Null(calculator.GetHashForAny(""));
    }
}
