// Stand-in for MediaPortal: the host's settings file (MediaPortal.xml), values by section and entry,
// kept in a cache that SaveCache() writes to the file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MediaPortal.Profile
{
  public class Settings
  {
    private static readonly Dictionary<string, XDocument> cache = new Dictionary<string, XDocument>();
    private readonly XDocument document;

    public Settings(string fileName)
    {
      lock (cache)
      {
        if (!cache.TryGetValue(fileName, out document))
        {
          document = File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("profile"));
          cache[fileName] = document;
        }
      }
    }

    public string GetValueAsString(string section, string entry, string defaultValue)
    {
      XElement element = Entry(section, entry, false);
      return element == null ? defaultValue : element.Value;
    }

    public int GetValueAsInt(string section, string entry, int defaultValue)
    {
      int value;
      return int.TryParse(GetValueAsString(section, entry, null), out value) ? value : defaultValue;
    }

    public bool GetValueAsBool(string section, string entry, bool defaultValue)
    {
      string value = GetValueAsString(section, entry, null);
      return value == null ? defaultValue : value == "yes";
    }

    public void SetValue(string section, string entry, object value)
    {
      Entry(section, entry, true).Value = value == null ? string.Empty : value.ToString();
    }

    public void SetValueAsBool(string section, string entry, bool value)
    {
      SetValue(section, entry, value ? "yes" : "no");
    }

    public static void SaveCache()
    {
      lock (cache)
      {
        foreach (KeyValuePair<string, XDocument> file in cache)
          file.Value.Save(file.Key);
      }
    }

    private XElement Entry(string section, string entry, bool create)
    {
      lock (cache)
      {
        XElement sectionElement = document.Root.Elements("section").FirstOrDefault(s => (string)s.Attribute("name") == section);
        if (sectionElement == null && create)
          document.Root.Add(sectionElement = new XElement("section", new XAttribute("name", section)));
        XElement entryElement = sectionElement == null ? null : sectionElement.Elements("entry").FirstOrDefault(e => (string)e.Attribute("name") == entry);
        if (entryElement == null && create)
          sectionElement.Add(entryElement = new XElement("entry", new XAttribute("name", entry)));
        return entryElement;
      }
    }
  }
}
