/*
 * Tests the preference round trip through settings.ini in Globals.dataDir; the constructor deletes
 * that file so each test starts without one. All tests share the static Globals fields, so values
 * set in one test can carry into the next.
 */
namespace Tests {
    using System.IO;
    using dummyReader;
    using Xunit;

    public class GlobalsTests {

        private string path = Globals.dataDir + "\\settings.ini";

        public GlobalsTests() {
            File.Delete(path);
        }

        [Fact]
        public void ReadWithoutFileWritesOne() {
            Globals.ReadPreferences();
            Assert.Contains("Read Interval=" + Globals.clockInterval, File.ReadAllText(path));
        }

        [Fact]
        public void ReadKeepsMissingAndBadValues() {
            // Unconvertible or absent entries must leave the preset field values untouched, while
            // a value containing '=' must keep everything after its first '='.
            File.WriteAllText(path, "[MySQL]\nPassword=a=b\n[Datafeed]\nRead Interval=x\nEnabled=False\n");
            Globals.clockInterval = 7;
            Globals.bus = "B";
            Globals.ReadPreferences();
            Assert.Equal("a=b", Globals.MySQLPassword);
            Assert.Equal(7, Globals.clockInterval);
            Assert.False(Globals.enabled);
            Assert.Equal("B", Globals.bus);
        }

        [Fact]
        public void WriteIsReadBack() {
            Globals.clockInterval = 30;
            Globals.WritePreferences();
            Globals.clockInterval = 1;
            Globals.ReadPreferences();
            Assert.Equal(30, Globals.clockInterval);
            Globals.WritePreferences();
            // The second write must replace existing keys rather than append them, keeping the
            // expected line count.
            Assert.Equal(13, File.ReadAllLines(path).Length);
        }
    }
}
