// Stand-in for I2 Localization (localisation asset): LocalizationManager.GetTranslation returns the translation of a
// term from the UTF-8 text file <Application.streamingAssetsPath>/I2Terms.txt, one `term=translation` per line (split
// at the first '='; blank lines and lines starting with '#' are skipped; "\n" in a translation becomes a newline),
// and returns the term itself when it has no translation. The file is re-read when it changes.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public const string TermsFileName = "I2Terms.txt";
        static Dictionary<string, string> terms = new Dictionary<string, string>();
        static string loadedPath;
        static DateTime loadedStamp;

        public static string TermsFilePath { get { return Path.Combine(Application.streamingAssetsPath ?? "", TermsFileName); } }

        static void Load()
        {
            string path = TermsFilePath;
            DateTime stamp = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
            if (path == loadedPath && stamp == loadedStamp) return;
            var map = new Dictionary<string, string>();
            if (stamp != DateTime.MinValue)
                foreach (var raw in File.ReadAllLines(path, System.Text.Encoding.UTF8))
                {
                    string line = raw.TrimEnd('\r');
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                    int eq = line.IndexOf('=');
                    if (eq <= 0) continue;
                    map[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
                }
            terms = map; loadedPath = path; loadedStamp = stamp;
        }

        public static bool TryGetTranslation(string Term, out string Translation)
        {
            Translation = null;
            if (string.IsNullOrEmpty(Term)) return false;
            Load();
            return terms.TryGetValue(Term, out Translation);
        }

        public static string GetTranslation(string Term)
        {
            string t;
            return TryGetTranslation(Term, out t) ? t : Term;
        }
    }
}
