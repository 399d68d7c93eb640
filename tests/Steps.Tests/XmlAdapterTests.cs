/*
 * Round-trips an AdapterInfo through XmlAdapter.SaveFile and LoadFile in a temporary file. It
 * checks the GUID, the single PLC's port and the single read element's index and unit. It then
 * overwrites the file with a well-formed root that is not an adapter and expects LoadFile to
 * return null.
 */
using System.IO;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// Adapter files: an adapter saved and read back keeps its PLC and its read values; a file that
    /// holds no adapter reads as none.
    /// </summary>
    public class XmlAdapterTests
    {
        [Fact]
        public void AnAdapterFileSavedAndLoadedBackKeepsItsPlcAndReadValues()
        {
            // A random name keeps concurrent runs apart, and the finally block removes the file
            // whatever the outcome.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                AdapterInfo info = new AdapterInfo();
                info.GUID = "g1";
                info.ListPlc.Add(new AdapterPlc { Ip = "127.0.0.1", Port = "502" });
                info.ListReadElement.Add(new AdapterReadElement { PlcIndex = 0, LevelIndex = 2, GloIndex = 7, Name = "press", Unit = "kPa" });
                XmlAdapter.SaveFile(info, path, "BTS Client test", CommonCtrl.FormStyle.SkinMac);

                AdapterInfo back = XmlAdapter.LoadFile(path);
                Assert.Equal("g1", back.GUID);
                Assert.Equal("502", Assert.Single(back.ListPlc).Port);
                AdapterReadElement read = Assert.Single(back.ListReadElement);
                Assert.Equal(7, read.GloIndex);
                Assert.Equal("kPa", read.Unit);

                // The file is still valid XML, so this checks the not-an-adapter path rather than
                // a parse failure.
                File.WriteAllText(path, "<Step />");
                Assert.Null(XmlAdapter.LoadFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
