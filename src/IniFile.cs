/*
 * Keeps an INI-style text file as an in-memory list of lines, loaded once when the object is
 * built. Reads and writes both locate a key through Find, which tracks section headers and where
 * the section's last non-blank line sits. Reads convert the text after the first '=' to the
 * requested type, with a default as fallback; each write patches the list and rewrites the whole
 * file.
 */
namespace BLSoft {
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class IniFile {

        private string path;
        private List<string> lines;

        public IniFile(string path) {
            this.path = path;
            // A missing file starts as an empty list and is created only by the first WriteValue.
            lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        public T ReadValue<T>(string section, string key, T defaultValue) {
            int i = Find(section, key, out _);
            try {
                // Only the first '=' splits, so 'Password=a=b' yields 'a=b'; text such as 'x' read
                // as an int throws a FormatException and the default is returned.
                return i < 0 ? defaultValue : (T)Convert.ChangeType(lines[i].Substring(lines[i].IndexOf('=') + 1), typeof(T));
            } catch (SystemException) {
                return defaultValue;
            }
        }

        public void WriteValue(string section, string key, object value) {
            string line = key + "=" + value;
            int i = Find(section, key, out int end);
            if (i >= 0) {
                lines[i] = line;
            } else if (end >= 0) {
                lines.Insert(end, line);
            } else {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines);
        }

        // end: after the section, or -1 if it is missing
        private int Find(string section, string key, out int end) {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++) {
                string line = lines[i].Trim();
                if (line.StartsWith("[")) {
                    inSection = line == "[" + section + "]";
                }
                if (inSection && line.Length > 0) {
                    // The header line counts too, so an empty section gets new keys right after
                    // it, and blank lines are skipped, so inserts land before trailing blank
                    // lines.
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim() == key) {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
