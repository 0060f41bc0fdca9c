/*
 * Keeps the local contact list as a dictionary keyed by contact ID, loads it from and saves it to
 * an XML file, and brings it in line with the FRITZ!Box phone book. It also mirrors contact images
 * from the box's storage into a local folder. LoadPhoneBookFromXMLFile has to run first, because
 * lookups, edits and synchronization all use the dictionary it creates. Changes set
 * phoneBookSaveIsRequired, which SavePhoneBookToXMLFile checks before writing and then clears.
 * Incoming numbers are resolved by FindContactEntries, and the Caller it fills feeds
 * GetCallerImagePath and the display strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using FritzManager;

namespace FritzBox
{
    /// <summary>
    /// Carries a looked-up number and the results of FindContactEntries. The matched contacts and
    /// their number types are held as parallel arrays, and the same matches are also joined into
    /// display strings.
    /// </summary>
    public class Caller
    {
        public Caller() { }
        public Caller(string _phoneNumber)
        {
            PhoneNumber = _phoneNumber;
        }

        public string PhoneNumber { get; set; }
        public string[] PhoneTypes { get; set; }

        public PhoneBookItem[] MatchedPhoneBookItems { get; set; }
        public string MatchedPhoneBookEntryNames { get; set; }
        public string MatchedPhoneBookEntryPhoneTypes { get; set; }
        public string MatchedPhoneBookEntryNamesAndPhoneTypes { get; set; }
    }

    public class PhoneBook
    {
        private static readonly Logger Log = LoggerFactory.getLogger("PhoneBook");

        /// <summary>
        /// Contacts keyed by UniqueID, or by name when the box's phone book has no unique IDs. It
        /// stays null until LoadPhoneBookFromXMLFile runs.
        /// </summary>
        private Dictionary<string, PhoneBookItem> phoneBook;
        
        /// <summary>
        /// Set by edits, deletions, sorting and synchronization, and read by
        /// SavePhoneBookToXMLFile, which writes only while it is true.
        /// </summary>
        private volatile bool phoneBookSaveIsRequired;

        /// <summary>
        /// Static, so the box session set by the last PhoneBook(Fritz) constructor is shared by all
        /// instances. The parameterless constructor leaves it unchanged.
        /// </summary>
        private static Fritz fritz;

        /// <summary>
        /// Guards the replacement and bulk modification of phoneBook during loading,
        /// synchronization and sorting.
        /// </summary>
        private object sync = new object();

        /// <summary>
        /// Remote folder that holds the contact images. SynchronizeContactImages finds it once and
        /// reuses it on later calls; it is null until found.
        /// </summary>
        private string contactImagesPathRemote;

        //constructor

        public PhoneBook(Fritz _fritz)
        {
            fritz = _fritz;
        }

        public PhoneBook()
        {
            
        }

        //properties

        public int Count
        {
            // Returns 0 before the phone book is loaded instead of failing on the null dictionary.
            get
            {
                if (phoneBook != null)
                {
                    return phoneBook.Count;
                }

                return 0;
            }
        }

        public Dictionary<string, PhoneBookItem> Items
        {
            // Returns the live dictionary, not a copy. SortPhoneBook and LoadPhoneBookFromXMLFile
            // replace the field, so a reference taken earlier keeps pointing at the old
            // dictionary.
            get
            {
                return phoneBook;
            }
        }
    
        //methods

        public Caller FindContactEntries(Caller caller)
        {
            // Needs a loaded phone book. Every number of every contact is compared with the
            // caller's number after both pass through normalizePhoneNumber, so with country code
            // CC "030/123" and "+CC30123" match. Each match fills the next slot of
            // MatchedPhoneBookItems and PhoneTypes, which are sized to the contact count, and is
            // appended to the three display strings. An empty number or an empty book returns the
            // caller unchanged.
            if (caller.PhoneNumber != string.Empty && phoneBook.Count > 0)
            {
                int contactEntryCount = 0;

                foreach (PhoneBookItem contact in phoneBook.Values)
                {
                    foreach (PhoneNumber phoneNumber in contact.PhoneNumbers)
                    {
                        if (normalizePhoneNumber(phoneNumber.Value) == normalizePhoneNumber(caller.PhoneNumber))
                        {
                            // The arrays are created on the first match only. A Caller passed in
                            // again keeps its earlier strings, which new matches are appended to,
                            // while the array slots restart at index 0.
                            if (caller.MatchedPhoneBookItems == null)
                            {
                                caller.MatchedPhoneBookItems = new PhoneBookItem[this.phoneBook.Count];
                            }
                            caller.MatchedPhoneBookItems[contactEntryCount] = contact;

                            if (caller.PhoneTypes == null)
                            {
                                caller.PhoneTypes = new string[this.phoneBook.Count];
                            }
                            caller.PhoneTypes[contactEntryCount] = phoneNumber.type;

                            // A null string marks the first match, and later matches are joined
                            // with localized string 32 between spaces. For matches Anna as home
                            // and Ben as mobile, the combined string reads "Anna (home label) <32>
                            // Ben (mobile label)", with the labels in lower case.
                            if (caller.MatchedPhoneBookEntryNames != null)
                            {
                                caller.MatchedPhoneBookEntryNames = caller.MatchedPhoneBookEntryNames + " " + LocalizeStrings.Get(32) + " ";
                            }
                            caller.MatchedPhoneBookEntryNames += contact.Name;

                            if (caller.MatchedPhoneBookEntryPhoneTypes != null)
                            {
                                caller.MatchedPhoneBookEntryPhoneTypes = caller.MatchedPhoneBookEntryPhoneTypes + " " + LocalizeStrings.Get(32) + " ";
                            }

                            caller.MatchedPhoneBookEntryPhoneTypes += GetPhoneNumberTypeLabel(phoneNumber.type);


                            if (caller.MatchedPhoneBookEntryNamesAndPhoneTypes != null)
                            {
                                caller.MatchedPhoneBookEntryNamesAndPhoneTypes = caller.MatchedPhoneBookEntryNamesAndPhoneTypes + " " + LocalizeStrings.Get(32) + " ";
                            }

                            caller.MatchedPhoneBookEntryNamesAndPhoneTypes += contact.Name + " (" + GetPhoneNumberTypeLabel(phoneNumber.type).ToLower() + ")";

                            // A contact with two matching numbers takes two slots and appears
                            // twice in the strings.
                            contactEntryCount++;
                        }
                    }
                }
            }
            return caller;
        }

        /// <summary>
        /// Wraps the number in a new Caller and returns the filled result.
        /// </summary>
        public Caller FindContactEntries(string _phoneNumber)
        {
            Caller caller = new Caller(_phoneNumber);

            caller = FindContactEntries(caller);

            return caller;
        }

        public void LoadPhoneBookFromXMLFile()
        {
            // Any load failure, including a missing or unreadable file, leaves an empty dictionary
            // in place of the failed result.
            lock (sync)
            {
                try
                {
                    phoneBook = InternalPhoneBook.loadPhoneBook(Settings.PhoneBookFilePath);
                }
                catch (Exception ex)
                {
                    Log.Error("An error occured during phone book load: {0}", ex.Message);
                    phoneBook = new Dictionary<string, PhoneBookItem>();
                }
            }
            if (phoneBook.Count != 0)
            {
                Log.Info("Loaded " + phoneBook.Count + " contacts");
            }
        }

        /// <summary>
        /// Pulls the phone book XML from the box, deserializes it and uses only its first phone
        /// book. Local contacts are then added, updated or removed to match, all under the sync
        /// lock. A new contact triggers a sort, and any change sets the save flag and writes the
        /// XML file. Returns true only when something changed, and returns false without contacting
        /// the box when no logged-in session exists.
        /// </summary>
        public bool SynchronizePhoneBook()
        {
            bool contactsSynchronized = false;
            bool newContactFound = false;

            if (fritz != null && fritz.LoggedIn)
            {
                Log.Debug("Synchronizing phone book with FRITZ!Box");

                try
                {
                    string fritzResponse = fritz.LoadPhoneBookFromFritzBox();

                    if (fritzResponse != null)
                    {
                        var serializer = new XmlSerializer(typeof(FritzPhoneBooks));
                        FritzPhoneBooks fritzPhoneBooks = (FritzPhoneBooks)serializer.Deserialize(new StringReader(fritzResponse));

                        FritzManager.PhoneBook fritzPhoneBook = fritzPhoneBooks.Items[0];

                        bool contactChanged;

                        string personName;
                        string imageURL;
                        string uniqueID = null;
                        string contactUniqueID;

                        string previousContactPersonName = string.Empty;

                        // A book without contacts is treated as an empty array, so both loops
                        // below run zero times.
                        if (fritzPhoneBook.contact == null) fritzPhoneBook.contact = new Contact[0];
                        // Whether the first contact has a uniqueid decides the key for the whole
                        // run: the box ID when present, otherwise the person's real name. In name
                        // mode, two contacts with the same name share one key.
                        if (fritzPhoneBook.contact.Length > 0 && fritzPhoneBook.contact[0].uniqueid == null)
                        {
                            Log.Debug("FRITZ!Box phone book doesn't have an unique ID field. Synchronizing contacts in compatibility mode. Multiple contacts with the same name won't be synchronized!");
                        }

                        lock (sync)
                        {
                            //check for new phone book entries, updated phone book entries and contacts that were skipped because there are multiple contacts with the same name
                            foreach (Contact contact in fritzPhoneBook.contact)
                            {
                                personName = contact.person[0].realName;
                                imageURL = contact.person[0].imageURL;

                                if (fritzPhoneBook.contact[0].uniqueid != null)
                                {
                                    uniqueID = contact.uniqueid;
                                }
                                else
                                {
                                    uniqueID = personName;
                                }

                                contactChanged = false;

                                // A known key is checked for changes in name, in image URL
                                // (ignored when image paths are entered by hand) and in phone
                                // numbers.
                                if (phoneBook.ContainsKey(uniqueID))
                                {
                                    if (phoneBook[uniqueID].Name != personName) contactChanged = true;
                                    if (!Settings.ManualContactImagePathEntry && imageURL != phoneBook[uniqueID].ImageURL) contactChanged = true;

                                    // Numbers are compared pairwise up to the longer list. When
                                    // the lengths differ, the index past the shorter list throws
                                    // and the catch forces an update; for example, 2 box numbers
                                    // against 3 stored ones throws at index 2.
                                    for (int i = 0; i < contact.telephony.Length || i < phoneBook[uniqueID].PhoneNumbers.Length; i++)
                                    {
                                        try
                                        {
                                            if (!contact.telephony[i].Equals(phoneBook[uniqueID].PhoneNumbers[i])) contactChanged = true;
                                        }
                                        catch
                                        {
                                            Log.Debug("Phone book difference check failed. Forcing contact update");
                                            contactChanged = true;
                                            break;
                                        }
                                    }

                                    if (contactChanged)
                                    {
                                        // A changed contact whose key equals the previous
                                        // contact's name is taken as a same-name duplicate and is
                                        // not applied. As a result, only the first of adjacent
                                        // same-name contacts updates the entry.
                                        if (uniqueID != previousContactPersonName)
                                        {
                                            if (Settings.ExtensiveLogging) Log.Info("Updating contact " + phoneBook[uniqueID].Name);
                                            else Log.Info("Updating contact");

                                            phoneBook[uniqueID].Name = personName;
                                            // The entry keeps a reference to the deserialized
                                            // telephony array.
                                            phoneBook[uniqueID].PhoneNumbers = contact.telephony;
                                            if(!Settings.ManualContactImagePathEntry) phoneBook[uniqueID].ImageURL = imageURL;
                                            contactsSynchronized = true;
                                        }
                                        else
                                        {
                                            if (Settings.ExtensiveLogging) Log.Info("Contact " + phoneBook[uniqueID].Name + " is skipped because there are multiple contacts with the same name");
                                            else Log.Info("One contact is skipped because there are multiple contacts with the same name");
                                        }
                                    }
                                }
                                else
                                {
                                    if (Settings.ExtensiveLogging) Log.Info("Adding contact " + personName);
                                    else Log.Info("Adding contact");

                                    var newContact = new PhoneBookItem();
                                    newContact.UniqueID = uniqueID;
                                    newContact.Name = personName;
                                    newContact.PhoneNumbers = contact.telephony;
                                    newContact.ImageURL = imageURL;
                                    phoneBook.Add(uniqueID, newContact);

                                    newContactFound = true;
                                    contactsSynchronized = true;
                                }
                                // Remembered for the duplicate check on the next contact.
                                previousContactPersonName = personName;
                            }

                            //check for deleted phone book entries
                            var deletedEntries = new string[phoneBook.Count];

                            int deletedEntriesCounter = 0;

                            foreach (PhoneBookItem contact in phoneBook.Values)
                            {
                                // True when a matching box contact was found. Only entries left
                                // false are collected for removal.
                                bool entryDeleted = false;
                                uniqueID = contact.UniqueID;

                                foreach (Contact contactItem in fritzPhoneBook.contact)
                                {
                                    personName = contactItem.person[0].realName;

                                    if (contactItem.uniqueid != null)
                                    {
                                        uniqueID = contact.UniqueID;
                                        contactUniqueID = contactItem.uniqueid;
                                    }
                                    else
                                    {
                                        uniqueID = contact.Name;
                                        contactUniqueID = personName;
                                    }

                                    if (uniqueID == contactUniqueID)
                                    {
                                        entryDeleted = true;
                                        break;
                                    }
                                }
                                if (!entryDeleted)
                                {
                                    deletedEntries[deletedEntriesCounter] = uniqueID;
                                    deletedEntriesCounter++;
                                }

                            }
                            // Collected IDs fill the array from the front, so the first null slot
                            // ends the list.
                            foreach (string toDeleteUniqueID in deletedEntries)
                            {
                                if (toDeleteUniqueID != null)
                                {
                                    if (Settings.ExtensiveLogging) Log.Info("Removing contact " + phoneBook[toDeleteUniqueID].Name);
                                    else Log.Info("Removing contact");

                                    phoneBook.Remove(toDeleteUniqueID);
                                    contactsSynchronized = true;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        Log.Info("Synchronized " + phoneBook.Count + " contacts with FRITZ!Box");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("An error occured during phone book synchronisation with the FRITZ!Box: {0}", ex.Message);
                }
            }
            else
            {
                Log.Debug("Phone book synchronization couldn't be started");
            }

            // Only new contacts trigger a sort; updates and removals keep the current order.
            if (newContactFound) SortPhoneBook();

            // Changes made before an exception during synchronization are still flagged and saved
            // here.
            if (contactsSynchronized)
            {
                phoneBookSaveIsRequired = true;
                SavePhoneBookToXMLFile();
                return true;
            }
            return false;
        }
        public string GetContactImagePath(PhoneBookItem contact)
        {
            if (contact != null)
            {
                string imageURL = contact.ImageURL;

                if (imageURL != null && imageURL.Contains("/"))
                {
                    int index = imageURL.LastIndexOf("/");
                    imageURL = Settings.ContactImagesFolderPath + @"\" + imageURL.Substring(index);
                }

                if (File.Exists(imageURL))
                {
                    return imageURL;
                }
            }

            return Settings.SkinMediaFolderPath + @"\FritzBox\CallMonitor.Missing.png";
        }

        /// <summary>
        /// Returns a contact picture only when exactly one contact matched, meaning the first slot
        /// is filled and the second is absent or empty. No match, several matches or an empty
        /// number give the skin's unknown-caller picture.
        /// </summary>
        public string GetCallerImagePath(Caller caller)
        {
            if (caller.PhoneNumber != string.Empty)
            {
                if (caller.MatchedPhoneBookItems != null && caller.MatchedPhoneBookItems[0] != null && (caller.MatchedPhoneBookItems.Length < 2 || caller.MatchedPhoneBookItems[1] == null))
                {
                    return GetContactImagePath(caller.MatchedPhoneBookItems[0]);
                }
            }
            return Settings.SkinMediaFolderPath + @"\FritzBox\CallMonitor.Unknown.png";
        }

        /// <summary>
        /// Dictionary.Add throws when the UniqueID is already present. The save flag is left
        /// unchanged.
        /// </summary>
        public void AddItem(PhoneBookItem contact)
        {
            phoneBook.Add(contact.UniqueID, contact);
        }

        /// <summary>
        /// Replaces the entry with the same UniqueID, or adds it if none exists, and marks the book
        /// for saving.
        /// </summary>
        public void EditItem(PhoneBookItem contact)
        {
            phoneBook[contact.UniqueID] = contact;
            phoneBookSaveIsRequired = true;
        }
        /// <summary>
        /// Removing an unknown ID leaves the dictionary unchanged but still marks the book for
        /// saving.
        /// </summary>
        public void DeleteItem(string contactID)
        {
            phoneBook.Remove(contactID);
            phoneBookSaveIsRequired = true;
        }

        /// <summary>
        /// Runs only with a logged-in box session. The remote image folder is taken from the first
        /// contact whose converted image path exists, then cached. While no folder is found, the
        /// search repeats on each call and the rest is skipped, because Directory.Exists is false
        /// for null. Once the folder is known, remote images that no contact refers to are deleted,
        /// then local images with no remote file of the same name. Finally, new or newer remote
        /// images are copied into ContactImagesFolderPath.
        /// </summary>
        public void SynchronizeContactImages()
        {
            if (fritz != null && fritz.LoggedIn)
            {
                //check for NAS image folder

                string imagePath;

                if (contactImagesPathRemote == null)
                {
                    Log.Debug("Searching contact images folder on the FRITZ!Box");

                    foreach (PhoneBookItem contact in phoneBook.Values)
                    {
                        if (!string.IsNullOrEmpty(contact.ImageURL))
                        {
                            imagePath = convertImageURL(contact.ImageURL);

                            if (File.Exists(imagePath))
                            {
                                var imageFile = new FileInfo(imagePath);
                                contactImagesPathRemote = imageFile.Directory.ToString();
                                Log.Debug("Found contact images folder \"{0}\"", contactImagesPathRemote);
                                break;
                            }
                            else
                            {
                                Log.Debug("Contact images folder could not be found. File \"{0}\" does not exist", imagePath);
                            }
                        }
                    }
                }

                if (Directory.Exists(contactImagesPathRemote))
                {
                    var fritzFolder = new DirectoryInfo(contactImagesPathRemote);

                    Log.Debug("Synchronizing contact images");

                    //check for deleted remote images

                    Log.Debug("Checking for obsolete contact images");

                    // A remote file is kept when any contact's converted image URL resolves to its
                    // full path.
                    foreach (var remoteFile in fritzFolder.GetFiles())
                    {
                        bool imageFound = false;

                        foreach (PhoneBookItem contact in phoneBook.Values)
                        {
                            if (!string.IsNullOrEmpty(contact.ImageURL) && new FileInfo(convertImageURL(contact.ImageURL)).FullName == remoteFile.FullName)
                            {
                                imageFound = true;
                                break;
                            }
                        }
                        if (!imageFound)
                        {
                            Log.Info("Deleting obsolete remote contact image \"{0}\"", remoteFile.FullName);

                            try 
                            {
                               File.Delete(remoteFile.FullName);
                            }
                            catch
                            {
                                Log.Error("Could not delete file \"{0}\"", remoteFile.FullName);
                            }
                        }
                    }
                    // Remote clean-up runs first, so local copies of images just deleted remotely
                    // are removed in the next step too.
                    var localFolder = new DirectoryInfo(Settings.ContactImagesFolderPath);
                    if (!Directory.Exists(Settings.ContactImagesFolderPath))
                    {
                        Directory.CreateDirectory(Settings.ContactImagesFolderPath);
                        Log.Debug("Creating contact images folder \"{0}\"", Settings.ContactImagesFolderPath);
                    }

                    //check for deleted local images

                    foreach (var localFile in localFolder.GetFiles())
                    {
                        // Local files are matched to remote ones by file name only.
                        if (!File.Exists(contactImagesPathRemote + @"\" + localFile.Name))
                        {
                            Log.Info("Deleting obsolete local contact image \"{0}\"", localFile.FullName);

                            try 
                            { 
                               File.Delete(localFile.FullName);
                            }
                            catch(Exception e) 
                            {
                                Log.Error("Could not delete file \"{0}\"", localFile.FullName + ". " + e.Message);
                            }
                        }
                    }

                    // The copy pass lists the remote folder afresh, after the deletions above.
                    fritzFolder = new DirectoryInfo(contactImagesPathRemote);

                    //copy new images from NAS to local folder

                    foreach (var remoteFile in fritzFolder.GetFiles())
                    {
                        string localFilePath = Settings.ContactImagesFolderPath + @"\" + remoteFile.Name;

                        if (!File.Exists(localFilePath))
                        {
                            Log.Info("Copying contact image \"{0}\" to local folder \"{1}\"", remoteFile.Name, Settings.ContactImagesFolderPath);

                            try 
                            { 
                                File.Copy(remoteFile.FullName, localFilePath); 
                            }
                            catch(Exception e) 
                            {
                                Log.Error("Could not copy file \"{0}\"", localFilePath + ". " + e.Message);
                            }
                        }
                        else
                        {

                            // An existing local copy is overwritten only when the remote file's
                            // last write time is later.
                            if (remoteFile.LastWriteTime > File.GetLastWriteTime(localFilePath))
                            {
                                Log.Info("Overwriting older contact image with newer image \"{0}\"", remoteFile.FullName);

                                try 
                                { 
                                    File.Copy(remoteFile.FullName, localFilePath, true);
                                }
                                catch(Exception e) 
                                {
                                    Log.Error("Could not copy file \"{0}\"", localFilePath + ". " + e.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The order comes from PhoneBookItem's own comparison applied to each entry's value. The
        /// query is deferred and runs inside the lock when ToDictionary builds a new dictionary,
        /// which replaces the field rather than reordering it in place. This method always marks
        /// the book for saving.
        /// </summary>
        public void SortPhoneBook()
        {
            Log.Debug("Sorting phone book");

            var sortedItems = from entry in phoneBook orderby entry.Value select entry;

            lock (sync)
            {
                 phoneBook = sortedItems.ToDictionary(k => k.Key, v => v.Value);
            }

            this.phoneBookSaveIsRequired = true;
        }

        /// <summary>
        /// Writes only while the save flag is set, serializing all contacts into an
        /// InternalPhoneBook at Settings.PhoneBookFilePath. An empty book is written only if the
        /// file already exists, so removing the last contacts reaches the file, but no empty file
        /// is created from nothing. The flag is cleared afterwards, even when nothing was written;
        /// a serialization error leaves it set.
        /// </summary>
        public void SavePhoneBookToXMLFile()
        {
            //save the phone book to the config folder

            if (phoneBookSaveIsRequired)
            {
                var intPhoneBook = new InternalPhoneBook();

                foreach (var item in phoneBook.Values) 
                {
                    intPhoneBook.items.Add(item);
                }

                if (intPhoneBook.items.Count > 0 || File.Exists(Settings.PhoneBookFilePath))
                {
                    var serializer = new XmlSerializer(typeof(InternalPhoneBook));
                    using (TextWriter textWriter = new StreamWriter(Settings.PhoneBookFilePath))
                        serializer.Serialize(textWriter, intPhoneBook);

                    Log.Info("Saved " + intPhoneBook.items.Count + " contacts to {0}", Settings.PhoneBookFilePath);
                }
                else
                {
                    Log.Info("No changes, no contacts saved");
                }
            }
            phoneBookSaveIsRequired = false;
        }

        /// <summary>
        /// Matches the type case-insensitively and returns the localized label. An unknown type
        /// gives an empty string, and a null type throws.
        /// </summary>
        public string GetPhoneNumberTypeLabel(string phoneNumberType)
        {
            switch (phoneNumberType.ToLower())
            {
                case "home":
                    return LocalizeStrings.Get(29);
                case "mobile":
                    return LocalizeStrings.Get(30);
                case "work":
                    return LocalizeStrings.Get(31);
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike GetPhoneNumberTypeLabel, this match is case-sensitive, so "Home" yields an empty
        /// string rather than the home icon path.
        /// </summary>
        public string GetPhoneNumberIconName(string phoneNumberType)
        {
            switch (phoneNumberType)
            {
                case "home":
                    return Settings.SkinMediaFolderPath + @"\FritzBox\Phone_Icon_Home.png";
                case "mobile":
                    return Settings.SkinMediaFolderPath + @"\FritzBox\Phone_Icon_Mobile.png";
                case "work":
                    return Settings.SkinMediaFolderPath + @"\FritzBox\Phone_Icon_Work.png";
            }
            return string.Empty;
        }

        /// <summary>
        /// Strips spaces, slashes, brackets, dashes, colons and dots. Then, when the number has no
        /// leading + and country and area codes are configured, it rewrites the number into + form.
        /// Null or empty input is returned unchanged.
        /// </summary>
        private string normalizePhoneNumber(string inputPhoneNumber)
        {
            string returnPhoneNumber = inputPhoneNumber;

            if (inputPhoneNumber != null && inputPhoneNumber.Length > 0)
            {
                returnPhoneNumber = returnPhoneNumber.Replace(" ", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace("/", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace("(", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace(")", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace("-", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace(":", string.Empty);
                returnPhoneNumber = returnPhoneNumber.Replace(".", string.Empty);

                // With country code CC and area code AC: "123-45" becomes "+CCAC12345", "0033 1"
                // becomes "+331", "000123" becomes "+CC123", and "030 12" becomes "+CC3012".
                if (!returnPhoneNumber.StartsWith("+") && Settings.CountryCode != null && Settings.AreaCode != null)
                {
                    if (returnPhoneNumber.Substring(0, 1) != "0")
                    {
                        returnPhoneNumber = returnPhoneNumber.Insert(0, "+" + Settings.CountryCode + Settings.AreaCode);
                    }
                    else if (returnPhoneNumber.StartsWith("00") && returnPhoneNumber.Substring(2, 1) != "0")
                    {
                        returnPhoneNumber = returnPhoneNumber.Remove(0, 2);
                        returnPhoneNumber = returnPhoneNumber.Insert(0, "+");
                    }
                    else if (returnPhoneNumber.StartsWith("000"))
                    {
                        returnPhoneNumber = returnPhoneNumber.Remove(0, 3);
                        returnPhoneNumber = returnPhoneNumber.Insert(0, "+" + Settings.CountryCode);
                    }
                    else if (returnPhoneNumber.Substring(0, 1) == "0" && returnPhoneNumber.Substring(1, 1) != "0")
                    {
                        returnPhoneNumber = returnPhoneNumber.Remove(0, 1);
                        returnPhoneNumber = returnPhoneNumber.Insert(0, "+" + Settings.CountryCode);
                    }
                }
            }

            return returnPhoneNumber;
        }

        private string convertImageURL(string imageURL)
        {

            string localImageURL = imageURL;

            if (Directory.Exists(@"\\" + FritzBoxClient.Address + @"\" + Settings.NASShareName))
            {
                // A URL that contains InternerSpeicher anywhere gets only that prefix replaced,
                // and other URLs get the media/ftp prefix replaced. A URL with neither prefix is
                // changed only by the slash conversion.
                if (localImageURL.Contains("InternerSpeicher"))
                    localImageURL = localImageURL.Replace("file:///var/InternerSpeicher", @"\\" + FritzBoxClient.Address + @"\" + Settings.NASShareName);
                else
                    localImageURL = localImageURL.Replace("file:///var/media/ftp", @"\\" + FritzBoxClient.Address + @"\" + Settings.NASShareName);
            }
            else
            {
                if (localImageURL.Contains("InternerSpeicher"))
                    localImageURL = localImageURL.Replace("file:///var/InternerSpeicher", @"\\" + FritzBoxClient.Address);
                else
                    localImageURL = localImageURL.Replace("file:///var/media/ftp", @"\\" + FritzBoxClient.Address);
            }

            localImageURL = localImageURL.Replace(@"/", @"\");

            return localImageURL;
        }
    }
}
