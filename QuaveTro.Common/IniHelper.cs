/*
 * Reads and writes key=value lines in an ini file kept in the program's base directory. Every call
 * re-reads the whole file under one lock. FindKey locates a key inside its section. WriteToIni
 * replaces the key's line, inserts it at the end of its section, or appends a new section at the
 * end of the file, then rewrites the file. The typed getters and setters all use the "setting"
 * section. SetApplicationName only affects calls made after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaveTro.Common
{
    /// <summary>
    /// Settings in an ini file beside the program, named after the program (QuaveTro.Main.exe → QuaveTro.Main.ini).
    /// </summary>
    public static class IniHelper
    {
        private const string SettingSection = "setting";
        private static readonly object sync = new object();
        /// <summary>
        /// The default used until SetApplicationName is called.
        /// </summary>
        private static string fileName = "QuaveTro.Main.ini";

        public static void SetApplicationName(string exeFileName)
        {
            // Only the file name is kept, so "C:\app\QuaveTro.Main.exe" becomes
            // "QuaveTro.Main.ini", which FilePath places in the base directory.
            fileName = Path.ChangeExtension(Path.GetFileName(exeFileName), ".ini");
        }

        /// <summary>The value, or "" when the file, section or key is missing.</summary>
        public static string ReadFromIni(string section, string key)
        {
            lock (sync)
            {
                List<string> lines = ReadLines();
                int index = FindKey(lines, section, key);
                // Everything after the first '=' is returned trimmed, so "a = b=c" gives "b=c".
                return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        public static void WriteToIni(string section, string key, string value)
        {
            lock (sync)
            {
                try
                {
                    List<string> lines = ReadLines();
                    string line = key + "=" + value;
                    int index = FindKey(lines, section, key);
                    if (index >= 0)
                    {
                        lines[index] = line;
                    }
                    else
                    {
                        // The section header is matched trimmed and case-insensitively, the same
                        // way FindKey matches it.
                        int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
                        if (start < 0)
                        {
                            lines.Add("[" + section + "]");
                            lines.Add(line);
                        }
                        else
                        {
                            int end = start + 1;
                            // The section ends at the next line beginning with '[' or at the end
                            // of the file. The new key goes there, after any trailing blank lines
                            // in the section.
                            while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                                end++;
                            lines.Insert(end, line);
                        }
                    }
                    // Rewrites the whole file; a failure is logged, not thrown.
                    File.WriteAllLines(FilePath, lines);
                }
                catch (Exception ex)
                {
                    AppLog.WriteError(ex);
                }
            }
        }

        public static string GetIsFromOff()
        {
            return ReadFromIni(SettingSection, "IsFromOff");
        }

        public static void SetIsFromOff(string value)
        {
            WriteToIni(SettingSection, "IsFromOff", value);
        }

        public static string GetEditPriceRemind()
        {
            return ReadFromIni(SettingSection, "EditPriceRemind");
        }

        public static void SetEditPriceRemind(string value)
        {
            WriteToIni(SettingSection, "EditPriceRemind", value);
        }

        /// <summary>"" when never chosen, "0" minimize, "1" exit.</summary>
        public static string GetIsClose()
        {
            return ReadFromIni(SettingSection, "IsClose");
        }

        public static void SetIsClose(string value)
        {
            WriteToIni(SettingSection, "IsClose", value);
        }

        /// <summary>
        /// Computed on every access, so a later SetApplicationName takes effect at once.
        /// </summary>
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName); }
        }

        private static List<string> ReadLines()
        {
            try
            {
                // A missing file reads as no lines; a read error is logged and also gives no
                // lines, so reads then return "".
                return File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
            }
            catch (Exception ex)
            {
                AppLog.WriteError(ex);
                return new List<string>();
            }
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Any line starting with '[' switches sections, whether or not it ends with ']'.
                if (line.StartsWith("["))
                {
                    inSection = line.Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection)
                {
                    // eq > 0 skips lines with no '=' and lines that begin with '='. The first
                    // matching key wins, so when a key is duplicated only the first copy is read
                    // or replaced.
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
