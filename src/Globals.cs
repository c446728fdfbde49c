/*
 * Holds the reader's settings as static fields that start with built-in defaults and are loaded
 * from or saved to a settings.ini file. ReadPreferences overwrites the fields from that file, and
 * if the file is absent it writes the current defaults out instead. WritePreferences stores every
 * field under the same section and key names.
 */
using ReaderUtils;

namespace dummyReader {
    using System.IO;
    using BLSoft;
    using MySql.Data.MySqlClient;
    using System.Windows.Forms;

    public class Globals {

        /// <summary>
        /// CreateDirectory makes sure the per-version common data folder exists, and Parent steps
        /// up one level so the settings file sits above the version folder.
        /// </summary>
        public static string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;
        /// <summary>
        /// Static initializers run in textual order, so dataDir must stay declared before this line
        /// or the path would be built from null.
        /// </summary>
        private static string settingsINI = dataDir + "\\settings.ini";

		// Shared variables
        public static string MySQLServer = "localhost";
        public static string MySQLUserid = "Updater";
        public static string MySQLPassword = "<password>";
        public static string MySQLPort = "3306";
        public static string DatabaseName = "superticker";
        public static bool enabled = true;
        public static int clockInterval = 10;
        public static string bus = string.Empty;
        public static string rail = string.Empty;
        public static string subway = string.Empty;
        public static string bridgesAndTunnels = string.Empty;

        private static readonly object locker = new object();

        public static void ReadPreferences() {
            // On first run there is nothing to read, so the defaults above are saved to create the
            // file and kept as they are.
            if (!File.Exists(settingsINI)) {
                WritePreferences();
                return;
            }
            IniFile ini = new IniFile(settingsINI);

            MySQLServer = ini.ReadValue("MySQL", "Server", MySQLServer);
            MySQLUserid = ini.ReadValue("MySQL", "Userid", MySQLUserid);
            MySQLPassword = ini.ReadValue("MySQL", "Password", MySQLPassword);
            MySQLPort = ini.ReadValue("MySQL", "Port", MySQLPort);
            DatabaseName = ini.ReadValue("MySQL", "Database", DatabaseName);

            // The typed default (int here, bool below) selects the matching ReadValue overload.
            clockInterval = ini.ReadValue("Datafeed", "Read Interval", clockInterval);
            enabled = ini.ReadValue("Datafeed", "Enabled", enabled);
            bus = ini.ReadValue("Datafeed", "Bus", bus);
            rail = ini.ReadValue("Datafeed", "Rail", rail);
            subway = ini.ReadValue("Datafeed", "Subway", subway);
            bridgesAndTunnels = ini.ReadValue("Datafeed", "Bridges and Tunnels", bridgesAndTunnels);
        }

        /// <summary>
        /// Keys must match ReadPreferences exactly; a new setting needs adding to both methods.
        /// </summary>
        public static void WritePreferences() {
            IniFile ini = new IniFile(settingsINI);
            ini.WriteValue("MySQL", "Server", MySQLServer);
            ini.WriteValue("MySQL", "Userid", MySQLUserid);
            ini.WriteValue("MySQL", "Password", MySQLPassword);
            ini.WriteValue("MySQL", "Port", MySQLPort);
            ini.WriteValue("MySQL", "Database", DatabaseName);

            ini.WriteValue("Datafeed", "Read Interval", clockInterval);
            ini.WriteValue("Datafeed", "Enabled", enabled);
            ini.WriteValue("Datafeed", "Bus", bus);
            ini.WriteValue("Datafeed", "Rail", rail);
            ini.WriteValue("Datafeed", "Subway", subway);
            ini.WriteValue("Datafeed", "Bridges and Tunnels", bridgesAndTunnels);
        }
    }
}
