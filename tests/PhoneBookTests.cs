/*
 * Checks phone number lookup, caller names and types, and caller image choice on a phone book
 * loaded from a file that SetUp writes before each test. Country and area codes are set after
 * loading and are reset afterwards, because settings are shared with other fixtures.
 */
using System.IO;
using FritzManager;
using NUnit.Framework;

namespace FritzBox.Tests
{
  [TestFixture]
  public class PhoneBookTests
  {
    private PhoneBook phoneBook;

    [SetUp]
    public void WritePhoneBook()
    {
      // The second and third contacts share one number written in two forms, and only the first
      // has an image URL.
      Helpers.WritePhoneBook(
        new PhoneBookItem("Anna", new[] { new PhoneNumber { type = "home", Value = "030 / 123-456" } }) { UniqueID = "1", ImageURL = "file:///var/media/ftp/FRITZ/fonpix/anna.jpg" },
        new PhoneBookItem("Bernd", new[] { new PhoneNumber { type = "mobile", Value = "0171 999" } }) { UniqueID = "2" },
        new PhoneBookItem("Clara", new[] { new PhoneNumber { type = "work", Value = "(0171) 999" } }) { UniqueID = "3" });
      phoneBook = new PhoneBook();
      phoneBook.LoadPhoneBookFromXMLFile();
      // Lookups use these codes to relate international and local forms to the stored numbers.
      Settings.CountryCode = "49";
      Settings.AreaCode = "30";
    }

    [TearDown]
    public void ResetCodes()
    {
      Settings.CountryCode = null;
      Settings.AreaCode = null;
    }

    [Test]
    public void NumberInAnyUsualFormFindsItsContact()
    {
      // International forms with plus or 00, the national form and the local form without area
      // code must all match the punctuated stored number.
      foreach (string number in new[] { "030123456", "+49 30 123456", "0049-30-123456", "123456" })
      {
        Caller caller = phoneBook.FindContactEntries(number);
        Assert.AreEqual("Anna", caller.MatchedPhoneBookEntryNames, number);
        // The type comes back capitalized here, while the names-and-types text below keeps it
        // lower case.
        Assert.AreEqual("Home", caller.MatchedPhoneBookEntryPhoneTypes, number);
      }
    }

    [Test]
    public void TwoContactsWithOneNumberAreJoinedByOr()
    {
      Caller caller = phoneBook.FindContactEntries("0171999");
      Assert.AreEqual("Bernd or Clara", caller.MatchedPhoneBookEntryNames);
      Assert.AreEqual("Bernd (mobile) or Clara (work)", caller.MatchedPhoneBookEntryNamesAndPhoneTypes);
      // A match on more than one contact gives the unknown-caller image.
      StringAssert.EndsWith("CallMonitor.Unknown.png", phoneBook.GetCallerImagePath(caller));
    }

    [Test]
    public void CorruptPhoneBookFileGivesAnEmptyBook()
    {
      // A truncated XML file must load as an empty book rather than throw.
      File.WriteAllText(Settings.PhoneBookFilePath, "<InternalPhoneBook><items><PhoneBookItem>");
      PhoneBook corrupt = new PhoneBook();
      corrupt.LoadPhoneBookFromXMLFile();
      Assert.AreEqual(0, corrupt.Count);
      Assert.IsNull(corrupt.FindContactEntries("030123456").MatchedPhoneBookEntryNames);
    }

    [Test]
    public void UnknownNumberMatchesNothing()
    {
      Caller caller = phoneBook.FindContactEntries("0999 888");
      Assert.IsNull(caller.MatchedPhoneBookEntryNames);
      Assert.IsNull(caller.MatchedPhoneBookItems);
      StringAssert.EndsWith("CallMonitor.Unknown.png", phoneBook.GetCallerImagePath(caller));
    }

    [Test]
    public void CallerImageIsTheContactsLocalImageOrTheMissingImage()
    {
      Caller anna = phoneBook.FindContactEntries("030123456");
      // The contact has an image URL but no local file, so the missing-image path is returned, and
      // that file exists.
      StringAssert.EndsWith("CallMonitor.Missing.png", phoneBook.GetCallerImagePath(anna));
      Assert.IsTrue(File.Exists(phoneBook.GetCallerImagePath(anna)));

      Directory.CreateDirectory(Settings.ContactImagesFolderPath);
      string image = Path.Combine(Settings.ContactImagesFolderPath, "anna.jpg");
      File.WriteAllText(image, "jpg");
      try
      {
        // Once a local file with the URL's file name exists, its path is returned.
        string path = phoneBook.GetCallerImagePath(anna);
        StringAssert.EndsWith("anna.jpg", path);
        Assert.IsTrue(File.Exists(path));
      }
      finally
      {
        File.Delete(image);
      }
    }
  }
}
