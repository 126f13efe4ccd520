using System;
using System.Collections.Generic;
using System.IO;

namespace wintogo.Utility
{
    /// <summary>
    /// Reads and writes "[section]" and "key=value" lines of a settings file.
    /// </summary>
    public static class IniFile
    {
        /// <summary>
        /// Sets key to value in section, creating the file, section or key where absent. Every
        /// other line stays as it was.
        /// </summary>
        public static void WriteVal(string section, string key, string value, string path)
        {
            var lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            var entry = key + "=" + value;
            var index = Find(lines, section, key, out var sectionEnd);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else if (sectionEnd >= 0)
            {
                lines.Insert(sectionEnd, entry);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The value of key in section, or "" where the file, section or key is absent.
        /// </summary>
        public static string ReadVal(string section, string key, string path)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            var lines = File.ReadAllLines(path);
            var index = Find(lines, section, key, out _);
            return index >= 0 ? lines[index].Substring(lines[index].IndexOf('=') + 1).Trim() : "";
        }

        /// <summary>
        /// The line of key in section, or -1. sectionEnd is the line after the section's last
        /// entry, or -1 where the section is absent.
        /// </summary>
        private static int Find(IList<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            var inSection = false;
            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection)
                    {
                        return -1;
                    }
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && line.Contains("=") &&
                         string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
                if (inSection && line != "")
                {
                    sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
