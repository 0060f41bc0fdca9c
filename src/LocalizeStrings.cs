/*
 * Loads the English string table from the host's language folder on the first Get, then answers
 * lookups by numeric id and gives an empty string for any id not found.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using MediaPortal.Configuration;

namespace FritzBox
{
    /// <summary>
    /// The plug-in's strings from its language file (Language\FritzBox\strings_en.xml in the host's folder).
    /// </summary>
    public static class LocalizeStrings
    {
        private static readonly FritzManager.Logger Log = FritzManager.LoggerFactory.getLogger("LocalizeStrings");

        private static Dictionary<int, string> strings;

        public static string Get(int id)
        {
            // Locking on the shared Log object lets only one thread run the lazy load, so two
            // first callers cannot each build the table.
            lock (Log)
            {
                if (strings == null)
                    strings = load(Config.GetFolder(Config.Dir.Language) + @"\FritzBox\strings_en.xml");
            }

            string text;
            return strings.TryGetValue(id, out text) ? text : string.Empty;
        }

        private static Dictionary<int, string> load(string fileName)
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            if (File.Exists(fileName))
            {
                // Each String element's id attribute is cast to int; if an id repeats, the last
                // text wins.
                foreach (XElement element in XDocument.Load(fileName).Root.Elements("String"))
                    result[(int)element.Attribute("id")] = element.Value;
            }
            else
                Log.Error("Language file {0} cannot be found", fileName);

            // If the file is missing, the table stays empty but is still kept, so every later Get
            // gives an empty string and the file is not looked for again.
            return result;
        }
    }
}
