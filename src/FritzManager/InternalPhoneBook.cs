/*
 * Reads a phone book stored as XML into a lookup keyed by each entry's unique ID; entries are
 * PhoneBookItem objects that sort by name and default to showing call notifications.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Core;

namespace FritzManager
{
  public class InternalPhoneBook
  {
    /// <summary>
    /// Public so XmlSerializer reads and writes it; this is the list the loader walks after
    /// deserializing.
    /// </summary>
    public List<PhoneBookItem> items = new List<PhoneBookItem>();
    
    static Logger Log = LoggerFactory.getLogger("InternalPhoneBook");
    
    public static Dictionary<string, PhoneBookItem> loadPhoneBook(string fileName)
    {
      Dictionary<string,PhoneBookItem> items = new Dictionary<string, PhoneBookItem>();
      
      // A missing file is not an error: it is logged and an empty dictionary is returned.
      if ( File.Exists(fileName) )
      {
        Log.Debug("Loading phone book from {0}", fileName);
        
        XmlSerializer reader = new XmlSerializer(typeof(InternalPhoneBook));
        InternalPhoneBook phoneBook;
        using (TextReader textReader = new StreamReader(fileName))
          phoneBook = (InternalPhoneBook)reader.Deserialize(textReader);
        
        foreach( PhoneBookItem item in phoneBook.items )
        {
          // A later entry with the same UniqueID replaces an earlier one, and a null UniqueID
          // makes the dictionary throw.
          items[item.UniqueID] = item;
        }
      }
      else
        Log.Debug("Could not load phone book. File {0} cannot be found", fileName);

      return items;
    }
  }
  
  public class PhoneBookItem : IComparable
  {
    // Default constructor required for serialization
    public PhoneBookItem()
    {
      // Entries read from XML that omit this field keep it true.
      ShowCallNotification = true;
    }
    
    // Constructor with properties
    public PhoneBookItem(string _name, PhoneNumber[] _phoneNumbers)
    {
      Name = _name;
      PhoneNumbers = _phoneNumbers;
      ShowCallNotification = true;
    }
    
    public PhoneBookItem(string _name)
    {
      Name = _name;
      ShowCallNotification = true;
    }
    
    public int CompareTo(object obj)
    {
      if(obj is PhoneBookItem)
      {
        PhoneBookItem other = (PhoneBookItem)obj;
        // Culture-sensitive name order; a null Name on this object throws, while a null Name on
        // the other one sorts that one first.
        return this.Name.CompareTo(other.Name);
      }
      throw new ArgumentException("Object type is not PhoneBookItem");
    }

    public bool ShowCallNotification;
    public string Name;
    public string UniqueID;
    public string ImageURL;
    public string RingTonePath;
    public PhoneNumber[] PhoneNumbers;
  }
}
