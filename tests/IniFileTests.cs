/*
 * Checks IniFile's reads and writes against real files: a missing file reads as empty and a write
 * to it fails without creating it, stored values come back trimmed, a stored Empty reads as an
 * empty string, and a write leaves the same key in another section unchanged.
 */
using System.IO;
using Xunit;

namespace eX_Mars_Cube.Tests
{
    /// <summary>
    /// Runs with the kernel32 stand-in preloaded (README's test command).
    /// </summary>
    public class IniFileTests
    {
        /// <summary>
        /// Every call uses section Process, size 255 and data 1.1.2, so any successful write stores
        /// 1.1.2.
        /// </summary>
        private static IniFile.IniStruct Ini(string path, string key)
        {
            return new IniFile.IniStruct { Section = "Process", Key = key, Data = "1.1.2", Size = 255, Path = path };
        }

        [Fact]
        public void MissingFile_ReadsEmpty_AndIsNotWritten()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            Assert.Equal("", IniFile.ReadIniData(Ini(path, "First")));
            Assert.False(IniFile.WriteIniData(Ini(path, "Version")));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void StoredValues_AreTrimmed_AndEmptyReadsAsEmpty()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[Other]\nFirst=no\n[Process]\nFirst=Empty\nPadded=  1.1.2  \n");

            // The stored text Empty reads back as "", not as the word itself.
            Assert.Equal("", IniFile.ReadIniData(Ini(path, "First")));
            Assert.Equal("1.1.2", IniFile.ReadIniData(Ini(path, "Padded")));

            Assert.True(IniFile.WriteIniData(Ini(path, "First")));
            Assert.Equal("1.1.2", IniFile.ReadIniData(Ini(path, "First")));
            Assert.Equal("no", IniFile.ReadIniData(new IniFile.IniStruct { Section = "Other", Key = "First", Size = 255, Path = path }));
            File.Delete(path);
        }
    }
}
