/*
 * Keeps the plug-in's configuration in static properties: Load reads each key from the fritzbox
 * section of MediaPortal.xml in the host's config folder, and Save writes the same keys back.
 * Address and port are not properties here; Load and Save move them to and from FritzBoxClient.
 * Runtime values and the path properties are never saved, and the paths are rebuilt from host
 * folders on every get. Until Load runs, each property holds its type default, except the two
 * lists, which the static constructor makes empty.
 */
using System.Collections.Generic;
using System.Linq;
using MediaPortal.Configuration;

namespace FritzBox
{
    /// <summary>
    /// The plug-in's settings, kept in the host's settings file (MediaPortal.xml).
    /// </summary>
    public static class Settings
    {
        private const string Section = "fritzbox";

        /// <summary>
        /// The lists start empty so that Save can join them even if Load never ran; string.Join
        /// would throw on a null list.
        /// </summary>
        static Settings()
        {
            MSNList = new List<string>();
            ExtensionList = new List<string>();
        }

        #region saved settings

        public static bool ExtensiveLogging { get; set; }
        public static string Password { get; set; }
        public static string DialPort { get; set; }
        public static string VBPath { get; set; }
        public static string NASShareName { get; set; }

        public static bool ShowNotificationOnIncomingCall { get; set; }
        public static bool ShowNotificationOnOutgoingCall { get; set; }
        public static int MaximumNotifications { get; set; }
        public static bool CloseNotificationOnTimeout { get; set; }
        public static int NotificationTimeout { get; set; }
        public static bool CloseNotificationOnConnectionClosed { get; set; }

        public static bool FilterMSNs { get; set; }
        /// <summary>
        /// Load replaces this list as a whole. The private setter lets other code change its items,
        /// but not swap in another list.
        /// </summary>
        public static List<string> MSNList { get; private set; }
        public static bool FilterExtensions { get; set; }
        public static List<string> ExtensionList { get; private set; }

        public static bool PauseMediaOnIncomingCall { get; set; }
        public static bool ResumeMediaOnIncomingCall { get; set; }
        public static bool PauseMediaOnOutgoingCall { get; set; }
        public static bool ResumeMediaOnOutgoingCall { get; set; }

        public static bool PhoneBookEnabled { get; set; }
        public static bool ShowUnknownCaller { get; set; }
        public static bool ShowPhoneTypeOnNotification { get; set; }
        public static bool ShowPhoneNumberOnNotification { get; set; }
        public static string IncomingSoundPath { get; set; }

        public static bool SynchronizePhoneBook { get; set; }
        public static bool ManualContactImagePathEntry { get; set; }

        public static int UpdateInterval { get; set; }

        public static string CountryCode { get; set; }
        public static string AreaCode { get; set; }

        #endregion

        #region runtime values

        /// <summary>
        /// Neither Load nor Save touches these values, so they live only as long as the process and
        /// must be set by other code after each start.
        /// </summary>
        public static int FritzBoxFirmwareMainVersion { get; set; }
        public static int FritzBoxFirmwareSubVersion { get; set; }
        public static string FritzBoxName { get; set; }
        public static GUIMode CurrentMode { get; set; }

        #endregion

        #region paths

        public static string PhoneBookFilePath
        {
            // Built anew on each get, so it follows the host's config folder; a config folder
            // C:\MP\Config gives C:\MP\Config\FritzBox.PhoneBook.xml.
            get { return Config.GetFolder(Config.Dir.Config) + @"\FritzBox.PhoneBook.xml"; }
        }

        public static string ContactImagesFolderPath
        {
            get { return Config.GetFolder(Config.Dir.Thumbs) + @"\FritzBox"; }
        }

        public static string SkinMediaFolderPath
        {
            // Always points to the Default skin's media folder, whichever skin the host uses.
            get { return Config.GetFolder(Config.Dir.Skin) + @"\Default\Media"; }
        }

        #endregion

        public static void Load()
        {
            // The last argument of each Get call is the value used when the key is absent, so a
            // first start with no fritzbox section yields exactly these defaults.
            MediaPortal.Profile.Settings xml = new MediaPortal.Profile.Settings(Config.GetFile(Config.Dir.Config, "MediaPortal.xml"));

            ExtensiveLogging = xml.GetValueAsBool(Section, "extensiveLogging", false);
            // Address and port are stored on FritzBoxClient rather than here; Load writes them
            // there and Save reads them back from there.
            FritzBoxClient.Address = xml.GetValueAsString(Section, "address", "fritz.box");
            FritzBoxClient.Port = xml.GetValueAsInt(Section, "port", 1012);
            Password = xml.GetValueAsString(Section, "password", string.Empty);
            // The dial port is kept as text, not as a number, with "1" as its default.
            DialPort = xml.GetValueAsString(Section, "dialPort", "1");
            VBPath = xml.GetValueAsString(Section, "vbPath", string.Empty);
            NASShareName = xml.GetValueAsString(Section, "nasShareName", "FRITZ.NAS");

            ShowNotificationOnIncomingCall = xml.GetValueAsBool(Section, "showNotificationOnIncomingCall", true);
            ShowNotificationOnOutgoingCall = xml.GetValueAsBool(Section, "showNotificationOnOutgoingCall", false);
            MaximumNotifications = xml.GetValueAsInt(Section, "maximumNotifications", 20);
            CloseNotificationOnTimeout = xml.GetValueAsBool(Section, "closeNotificationOnTimeout", false);
            NotificationTimeout = xml.GetValueAsInt(Section, "notificationTimeout", 10);
            CloseNotificationOnConnectionClosed = xml.GetValueAsBool(Section, "closeNotificationOnConnectionClosed", false);

            FilterMSNs = xml.GetValueAsBool(Section, "filterMSNs", false);
            // The list is stored as ';'-separated text; splitList drops empty entries, so "" gives
            // an empty list and "123;;456;" gives "123" and "456".
            MSNList = splitList(xml.GetValueAsString(Section, "msnList", string.Empty));
            FilterExtensions = xml.GetValueAsBool(Section, "filterExtensions", false);
            ExtensionList = splitList(xml.GetValueAsString(Section, "extensionList", string.Empty));

            PauseMediaOnIncomingCall = xml.GetValueAsBool(Section, "pauseMediaOnIncomingCall", false);
            ResumeMediaOnIncomingCall = xml.GetValueAsBool(Section, "resumeMediaOnIncomingCall", false);
            PauseMediaOnOutgoingCall = xml.GetValueAsBool(Section, "pauseMediaOnOutgoingCall", false);
            ResumeMediaOnOutgoingCall = xml.GetValueAsBool(Section, "resumeMediaOnOutgoingCall", false);

            PhoneBookEnabled = xml.GetValueAsBool(Section, "phoneBookEnabled", true);
            ShowUnknownCaller = xml.GetValueAsBool(Section, "showUnknownCaller", true);
            ShowPhoneTypeOnNotification = xml.GetValueAsBool(Section, "showPhoneTypeOnNotification", true);
            ShowPhoneNumberOnNotification = xml.GetValueAsBool(Section, "showPhoneNumberOnNotification", true);
            IncomingSoundPath = xml.GetValueAsString(Section, "incomingSoundPath", string.Empty);

            SynchronizePhoneBook = xml.GetValueAsBool(Section, "synchronizePhoneBook", true);
            ManualContactImagePathEntry = xml.GetValueAsBool(Section, "manualContactImagePathEntry", false);

            UpdateInterval = xml.GetValueAsInt(Section, "updateInterval", 300);

            // A null default lets Save tell a code that was never set apart from one set to an
            // empty string.
            CountryCode = xml.GetValueAsString(Section, "countryCode", null);
            AreaCode = xml.GetValueAsString(Section, "areaCode", null);
        }

        public static void Save()
        {
            // Save writes the same keys as Load, one for one, so renaming a key means changing it
            // in both methods, or the old value is no longer read.
            MediaPortal.Profile.Settings xml = new MediaPortal.Profile.Settings(Config.GetFile(Config.Dir.Config, "MediaPortal.xml"));

            xml.SetValueAsBool(Section, "extensiveLogging", ExtensiveLogging);
            xml.SetValue(Section, "address", FritzBoxClient.Address);
            xml.SetValue(Section, "port", FritzBoxClient.Port);
            xml.SetValue(Section, "password", Password);
            xml.SetValue(Section, "dialPort", DialPort);
            xml.SetValue(Section, "vbPath", VBPath);
            xml.SetValue(Section, "nasShareName", NASShareName);

            xml.SetValueAsBool(Section, "showNotificationOnIncomingCall", ShowNotificationOnIncomingCall);
            xml.SetValueAsBool(Section, "showNotificationOnOutgoingCall", ShowNotificationOnOutgoingCall);
            xml.SetValue(Section, "maximumNotifications", MaximumNotifications);
            xml.SetValueAsBool(Section, "closeNotificationOnTimeout", CloseNotificationOnTimeout);
            xml.SetValue(Section, "notificationTimeout", NotificationTimeout);
            xml.SetValueAsBool(Section, "closeNotificationOnConnectionClosed", CloseNotificationOnConnectionClosed);

            xml.SetValueAsBool(Section, "filterMSNs", FilterMSNs);
            // The list goes back as ';'-joined text, the form splitList expects; an item that
            // itself contains ';' comes back as two items on the next Load.
            xml.SetValue(Section, "msnList", string.Join(";", MSNList));
            xml.SetValueAsBool(Section, "filterExtensions", FilterExtensions);
            xml.SetValue(Section, "extensionList", string.Join(";", ExtensionList));

            xml.SetValueAsBool(Section, "pauseMediaOnIncomingCall", PauseMediaOnIncomingCall);
            xml.SetValueAsBool(Section, "resumeMediaOnIncomingCall", ResumeMediaOnIncomingCall);
            xml.SetValueAsBool(Section, "pauseMediaOnOutgoingCall", PauseMediaOnOutgoingCall);
            xml.SetValueAsBool(Section, "resumeMediaOnOutgoingCall", ResumeMediaOnOutgoingCall);

            xml.SetValueAsBool(Section, "phoneBookEnabled", PhoneBookEnabled);
            xml.SetValueAsBool(Section, "showUnknownCaller", ShowUnknownCaller);
            xml.SetValueAsBool(Section, "showPhoneTypeOnNotification", ShowPhoneTypeOnNotification);
            xml.SetValueAsBool(Section, "showPhoneNumberOnNotification", ShowPhoneNumberOnNotification);
            xml.SetValue(Section, "incomingSoundPath", IncomingSoundPath);

            xml.SetValueAsBool(Section, "synchronizePhoneBook", SynchronizePhoneBook);
            xml.SetValueAsBool(Section, "manualContactImagePathEntry", ManualContactImagePathEntry);

            xml.SetValue(Section, "updateInterval", UpdateInterval);

            // A null code is skipped rather than written, so a key that was absent at Load stays
            // absent and reads as null again.
            if (CountryCode != null) xml.SetValue(Section, "countryCode", CountryCode);
            if (AreaCode != null) xml.SetValue(Section, "areaCode", AreaCode);
        }

        private static List<string> splitList(string value)
        {
            // RemoveEmptyEntries removes only the empty pieces from doubled or trailing
            // separators; spaces are kept, so " 123" stays " 123".
            return value.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
