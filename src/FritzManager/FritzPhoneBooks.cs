/*
 * Maps the phone book XML export onto plain classes for XmlSerializer: the root holds phone books,
 * each book holds contacts, and each contact holds persons, a unique id and numbers inside a
 * telephony wrapper. PhoneNumber counts as equal by type and text.
 */
using System.Xml.Serialization;

namespace FritzManager
{
  /// <summary>
  /// The FRITZ!Box phone book export: &lt;phonebooks&gt;&lt;phonebook&gt;&lt;contact&gt;...
  /// </summary>
  [XmlRoot("phonebooks")]
  public class FritzPhoneBooks
  {
    [XmlElement("phonebook")]
    public PhoneBook[] Items;
  }

  public class PhoneBook
  {
    [XmlElement("contact")]
    public Contact[] contact;
  }

  public class Contact
  {
    [XmlElement("person")]
    public Person[] person;

    [XmlArray("telephony")]
    [XmlArrayItem("number")]
    public PhoneNumber[] telephony;

    public string uniqueid;
  }

  public class Person
  {
    public string realName;
    public string imageURL;
  }

  public class PhoneNumber
  {
    [XmlAttribute]
    public string type;

    [XmlText]
    public string Value;

    public override bool Equals(object obj)
    {
      PhoneNumber other = obj as PhoneNumber;
      return other != null && other.type == type && other.Value == Value;
    }

    public override int GetHashCode()
    {
      // Joins type and text with ';', so type "home" and number "123" hash as "home;123", and two
      // numbers that are Equal always get the same hash.
      return (type + ";" + Value).GetHashCode();
    }
  }
}
