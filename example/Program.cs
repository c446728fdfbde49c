/*
 * Loads the saved preferences, lets the first command-line argument replace the server name and
 * saves it, then prints the connection and feed settings.
 */
namespace Example {
    using System;
    using dummyReader;

    class Program {

        static void Main(string[] args) {
            Globals.ReadPreferences();
            // Without arguments the stored values are only printed, never rewritten.
            if (args.Length > 0) {
                Globals.MySQLServer = args[0];
                Globals.WritePreferences();
            }
            Console.WriteLine("{0}: {1}@{2}:{3}/{4}", Globals.dataDir, Globals.MySQLUserid, Globals.MySQLServer, Globals.MySQLPort, Globals.DatabaseName);
            Console.WriteLine("{0} {1}s [{2}|{3}|{4}|{5}]", Globals.enabled, Globals.clockInterval, Globals.bus, Globals.rail, Globals.subway, Globals.bridgesAndTunnels);
        }
    }
}
