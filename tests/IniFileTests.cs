/*
 * Tests a file-backed INI reader and writer against temporary files, checking single-value reads,
 * ordered key listing, writes that replace values, append keys or create sections, and behavior
 * when the file is absent.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SCU.Tests
{
    public class IniFileTests
    {
        static IniFile Make()
        {
            string path = Path.GetTempFileName();
            // The spaces around the equals sign in "Speed = 80" check that values come back
            // trimmed, and the same key in two sections checks that reads are scoped by section.
            File.WriteAllText(path, "[Motor]\nSpeed = 80\nMode=fast\n[Arm]\nSpeed=5\n");
            return new IniFile(path);
        }

        [Fact]
        public void ReadsOneKey()
        {
            IniFile ini = Make();
            Assert.Equal("80", ini.ReadIniData("Motor", "Speed"));
            Assert.Equal("5", ini.ReadIniData("Arm", "Speed"));
            // A missing key reads as an empty string, not null.
            Assert.Equal("", ini.ReadIniData("Motor", "Torque"));
        }

        [Fact]
        public void ListsKeysInOrder()
        {
            Assert.Equal(new[] { "Speed", "Mode" }, Make().ReadIniData("Motor").Cast<string>());
        }

        [Fact]
        public void WritesReplacingOrAdding()
        {
            IniFile ini = Make();
            Assert.True(ini.WriteIniData("Motor", "Speed", "90"));
            Assert.True(ini.WriteIniData("Motor", "Load", "3"));
            Assert.True(ini.WriteIniData("Gripper", "Force", "7"));
            // A newly added key is appended after the section's existing keys.
            Assert.Equal(new[] { "Speed", "Mode", "Load" }, ini.ReadIniData("Motor").Cast<string>());
            Assert.Equal("90", ini.ReadIniData("Motor", "Speed"));
            Assert.Equal("5", ini.ReadIniData("Arm", "Speed"));
            Assert.Equal("7", ini.ReadIniData("Gripper", "Force"));
        }

        [Fact]
        public void MissingFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            IniFile ini = new IniFile(path);
            Assert.Equal("", ini.ReadIniData("Motor", "Speed"));
            Assert.Empty(ini.ReadIniData("Motor"));
            // Writing to a nonexistent file reports failure and must not create the file.
            Assert.False(ini.WriteIniData("Motor", "Speed", "1"));
            Assert.False(File.Exists(path));
        }
    }
}
