using System;
using System.Windows.Forms;

using MediaPortal.Configuration;

namespace FritzBox
{
    /// <summary>
    /// Class for the manual configuration.
    /// </summary>
    public partial class FritzBoxConfig : System.Windows.Forms.Form
    {

        #region Delegates and events

        /// <summary>
        /// Autocall if there is a new log entry available.
        /// </summary>
        /// <param name="logLevel">Type of log entry</param>
        /// <param name="logMessage">The text/message</param>
        private delegate void SetTextCallback(FritzBoxClient.LogLevel logLevel, string logMessage);
        #endregion

        #region logger instance

        /// <summary>
        /// Creates a logger instance for the FritzBox plugin.
        /// </summary>
        private static FritzManager.Logger Log = FritzManager.LoggerFactory.getLogger("FritzBoxConfig");
        #endregion

        #region constructor

        /// <summary>
        /// Constructs the configuration dialog.
        /// </summary>
        public FritzBoxConfig()
        {
            // create form components
            InitializeComponent();
            // load settings and activate input fields
            LoadSettings();
            // associate callback function in the FritzBoxClient class
            FritzBoxClient.LogEvent += new FritzBoxClient.LogEventHandler(OnLogAction);
        }
        #endregion

        #region load configuration

        /// <summary>
        /// Loads the configuration file.
        /// </summary>
        private void LoadSettings()
        {
            // write version number to label at bottom of configuration
            labelVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // read settings into memory
            Settings.Load();

            checkBoxExtensiveLogging.Checked = Settings.ExtensiveLogging;

            // show connection data
            textBoxAddress.Text = FritzBoxClient.Address;
            numericUpDownPort.Value = FritzBoxClient.Port;
            passwd.Text = Settings.Password;

            // Assigned through Text, not Value, and saved back through Text. The control limits
            // the value to 0..99.
            numericUpDownDialPort.Text = Settings.DialPort;

            // add tool tip
            ToolTip dialPortToolTip = new ToolTip();
            dialPortToolTip.SetToolTip(numericUpDownDialPort, 
                @"Be sure to configure the correct dial port in the FRITZ!Box Manager settings to choose the appropriate telephone connected with the FRITZ!Box." + Environment.NewLine +
                @"You may refer to the following list:" + Environment.NewLine +
                @"1 & 2: analog phone outlets on the FRITZ!Box" + Environment.NewLine +
                @"50: ISDN- & cordless phones (group)"  + Environment.NewLine +
                @"60: DECT phone");


            vBPath.Text = Settings.VBPath;
            textBoxNASShareName.Text = Settings.NASShareName;


            // call notification settings
            checkBoxShowNotificationOnIncomingCall.Checked = Settings.ShowNotificationOnIncomingCall;
            checkBoxShowNotificationOnOutgoingCall.Checked = Settings.ShowNotificationOnOutgoingCall;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
            // Here that range is 1..20, and for the timeout below it is 1..100.
            numericUpDownMaxNotifies.Value = Settings.MaximumNotifications;
            checkBoxCloseOnTimout.Checked = Settings.CloseNotificationOnTimeout;
            numericUpDownTimeout.Value = Settings.NotificationTimeout;
            checkBoxCloseOnConnectionClosed.Checked = Settings.CloseNotificationOnConnectionClosed;
            // Set explicitly because CheckedChanged fires only when the value actually changes.
            // Loading false leaves the designer state untouched.
            numericUpDownTimeout.Enabled = checkBoxCloseOnTimout.Checked;            

            checkBoxFilterMSNs.Checked = Settings.FilterMSNs;
            // filter list
            comboBoxMSNs.Enabled = checkBoxFilterMSNs.Checked;
            buttonMSNsAdd.Enabled = checkBoxFilterMSNs.Checked;
            buttonMSNsRemove.Enabled = checkBoxFilterMSNs.Checked;

            comboBoxMSNs.Items.Clear();
            // The combo box is Sorted, so entries display in sorted order. They are saved back in
            // that order, not the stored order.
            comboBoxMSNs.Items.AddRange(Settings.MSNList.ToArray());
            // Guards MSNList[0], which would throw on an empty list.
            if (comboBoxMSNs.Items.Count > 0)
                comboBoxMSNs.Text = Settings.MSNList[0];

            checkBoxFilterExtensions.Checked = Settings.FilterExtensions;
            // filter list
            comboBoxExtensions.Enabled = checkBoxFilterExtensions.Checked;
            buttonExtensionsAdd.Enabled = checkBoxFilterExtensions.Checked;
            buttonExtensionsRemove.Enabled = checkBoxFilterExtensions.Checked;

            comboBoxExtensions.Items.Clear();
            comboBoxExtensions.Items.AddRange(Settings.ExtensionList.ToArray());
            if (comboBoxExtensions.Items.Count > 0)
                comboBoxExtensions.Text = Settings.ExtensionList[0];

            ToolTip extensionsToolTip = new ToolTip();
            extensionsToolTip.SetToolTip(comboBoxExtensions, "Phone extensions usually begin with 10");

            // media settings
            checkBoxPauseMediaOnIncomingCall.Checked = Settings.PauseMediaOnIncomingCall;
            checkBoxResumeMediaOnIncomingCall.Checked = Settings.ResumeMediaOnIncomingCall;
            checkBoxPauseMediaOnOutgoingCall.Checked = Settings.PauseMediaOnOutgoingCall;
            checkBoxResumeMediaOnOutgoingCall.Checked = Settings.ResumeMediaOnOutgoingCall;

            // Order matters here. Checking this box fires checkBoxUsePhonebook_CheckedChanged,
            // which forces the show-caller, number and type boxes. The following three lines then
            // overwrite those forced values with the stored ones.
            checkBoxUsePhonebook.Checked = Settings.PhoneBookEnabled;
            checkBoxShowUnknownCaller.Checked = Settings.ShowUnknownCaller;
            checkBoxShowPhoneTypeOnNotification.Checked = Settings.ShowPhoneTypeOnNotification;
            checkBoxShowPhoneNumberOnNotification.Checked = Settings.ShowPhoneNumberOnNotification;
            mpIncomingSoundTextBox.Text = Settings.IncomingSoundPath;

            // phonebook settings
            checkBoxSynchronizePhoneBook.Checked = Settings.SynchronizePhoneBook;
            // This must stay after the synchronize box is set. That box's CheckedChanged handler
            // sets this box to the opposite of its own value, and this line restores the stored
            // value.
            checkBoxManualContactImagePathEntry.Checked = Settings.ManualContactImagePathEntry;
            ToolTip callerImagePathToolTip = new ToolTip();
            callerImagePathToolTip.SetToolTip(checkBoxManualContactImagePathEntry, "Useful on FRITZ!Boxes without contact image option in the phone book e. g. 7170");

            // miscellaneous settings
            updateInterval.Text = Settings.UpdateInterval.ToString();
        }
        #endregion

        #region save configuration

        /// <summary>
        /// Writes user configuration to file.
        /// </summary>
        private void SaveSettings()
        {
            // detailed debug information
            Settings.ExtensiveLogging = checkBoxExtensiveLogging.Checked;

            FritzBoxClient.Address = textBoxAddress.Text;
            // Decimal to int is lossless here because the control's maximum is 999999.
            FritzBoxClient.Port = (int)numericUpDownPort.Value;
            Settings.Password = passwd.Text;
            Settings.DialPort = numericUpDownDialPort.Text;
            Settings.VBPath = vBPath.Text;
            Settings.NASShareName = textBoxNASShareName.Text;

            Settings.ShowNotificationOnIncomingCall = checkBoxShowNotificationOnIncomingCall.Checked;
            Settings.ShowNotificationOnOutgoingCall = checkBoxShowNotificationOnOutgoingCall.Checked;
            Settings.MaximumNotifications = (int)numericUpDownMaxNotifies.Value;
            Settings.CloseNotificationOnTimeout = checkBoxCloseOnTimout.Checked;
            Settings.NotificationTimeout = (int)numericUpDownTimeout.Value;
            Settings.CloseNotificationOnConnectionClosed = checkBoxCloseOnConnectionClosed.Checked;

            Settings.FilterMSNs = checkBoxFilterMSNs.Checked;

            // clear the list
            Settings.MSNList.Clear();
            // and assign the values in form objects to the lists
            // for MSNs
            foreach (string msn in comboBoxMSNs.Items)
            {
                // Every item is a string because only strings are ever added; a non-string item
                // would throw InvalidCastException here.
                Settings.MSNList.Add(msn);
            }

            Settings.FilterExtensions = checkBoxFilterExtensions.Checked;

            // Cleared first so entries removed in the dialog do not survive in Settings.
            Settings.ExtensionList.Clear();
            // for extensions
            foreach (string extension in comboBoxExtensions.Items)
            {
                Settings.ExtensionList.Add(extension);
            }

            Settings.PauseMediaOnIncomingCall = checkBoxPauseMediaOnIncomingCall.Checked;
            Settings.ResumeMediaOnIncomingCall = checkBoxResumeMediaOnIncomingCall.Checked;
            Settings.PauseMediaOnOutgoingCall = checkBoxPauseMediaOnOutgoingCall.Checked;
            Settings.ResumeMediaOnOutgoingCall = checkBoxResumeMediaOnOutgoingCall.Checked;

            Settings.IncomingSoundPath = mpIncomingSoundTextBox.Text;

            Settings.PhoneBookEnabled = checkBoxUsePhonebook.Checked;
            Settings.ShowUnknownCaller = checkBoxShowUnknownCaller.Checked;
            Settings.ShowPhoneTypeOnNotification = checkBoxShowPhoneTypeOnNotification.Checked;
            Settings.ShowPhoneNumberOnNotification = checkBoxShowPhoneNumberOnNotification.Checked;

            // phoneboook settings
            Settings.SynchronizePhoneBook = checkBoxSynchronizePhoneBook.Checked;

            // Parses the displayed text rather than Value. Non-numeric text throws
            // FormatException, and anything above 32767 throws OverflowException.
            Settings.UpdateInterval = Convert.ToInt16(updateInterval.Text);

            // write settings
            Settings.Save();
            // write settings to MediaPortal.xml
            MediaPortal.Profile.Settings.SaveCache();
        }
        #endregion

        #region ui control

        #region save, cancel

        /// <summary>
        /// Saves settings if user clicks on 'Ok' button.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Settings are written before Close. Close raises FormClosing, which unhooks the log
            // handler and stops the client.
            SaveSettings();
            Close();
        }

        /// <summary>
        /// Just closes the dialog.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Values the handlers already wrote to Settings or FritzBoxClient are not rolled back.
            Close();
        }
        #endregion

        #region notification options

        /// <summary>
        /// Enables or disables the timeout input box depending
        /// on configuration in the checkbox.
        /// </summary>
        private void checkBoxCloseOnTimout_CheckedChanged(object sender, EventArgs e)
        {
            // Enable timeout control if auto close on timeout is enabled
            numericUpDownTimeout.Enabled = checkBoxCloseOnTimout.Checked;
        }

        /// <summary>
        /// Checks whether the MSN filter is activated or not.
        /// </summary>
        private void checkBoxFilterMSNs_CheckedChanged(object sender, EventArgs e)
        {
            // Enable group box msns
            comboBoxMSNs.Enabled = checkBoxFilterMSNs.Checked;
            buttonMSNsAdd.Enabled = checkBoxFilterMSNs.Checked;
            buttonMSNsRemove.Enabled = checkBoxFilterMSNs.Checked;
        }

        /// <summary>
        /// Checks whether the extension filter is activated or not.
        /// </summary>
        private void checkBoxFilterExtensions_CheckedChanged(object sender, EventArgs e)
        {
            // Enable extension filter controls
            comboBoxExtensions.Enabled = checkBoxFilterExtensions.Checked;
            buttonExtensionsAdd.Enabled = checkBoxFilterExtensions.Checked;
            buttonExtensionsRemove.Enabled = checkBoxFilterExtensions.Checked;
        }
        #endregion

        #region media options

        /// <summary>
        /// Activates or deactivates the 'Resume media on call end' checkboxes.
        /// </summary>
        private void checkBoxStopMedia_CheckedChanged(object sender, EventArgs e)
        {
            // Resume is meaningful only after a pause, so it is cleared and locked while pause is
            // off.
            if (!checkBoxPauseMediaOnIncomingCall.Checked)
            {
                checkBoxResumeMediaOnIncomingCall.Checked = false;
                checkBoxResumeMediaOnIncomingCall.Enabled = false;                
            }
            else
                checkBoxResumeMediaOnIncomingCall.Enabled = true;            
        }

        /// <summary>
        /// Same rule as checkBoxStopMedia_CheckedChanged, for outgoing calls.
        /// </summary>
        private void checkBoxPauseMediaOnOutgoingCall_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxPauseMediaOnOutgoingCall.Checked)
            {
                checkBoxResumeMediaOnOutgoingCall.Checked = false;
                checkBoxResumeMediaOnOutgoingCall.Enabled = false;
            }
            else
                checkBoxResumeMediaOnOutgoingCall.Enabled = true; 
        }

        /// <summary>
        /// Checks whether the usage of the phone book is enabled or disabled.
        /// If the phone book is not in use disable and check some boxes in call
        /// notification settings.
        /// </summary>
        private void checkBoxUsePhonebook_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxUsePhonebook.Checked)
            {
                checkBoxShowUnknownCaller.Enabled = false;
                // Without the phone book, unknown callers and the number are always shown, and the
                // phone type is hidden.
                checkBoxShowUnknownCaller.Checked = true;
                
                checkBoxShowPhoneNumberOnNotification.Enabled = false;
                checkBoxShowPhoneNumberOnNotification.Checked = true;

                checkBoxShowPhoneTypeOnNotification.Enabled = false;
                checkBoxShowPhoneTypeOnNotification.Checked = false;
            }
            else
            {
                checkBoxShowUnknownCaller.Enabled = true;
                
                checkBoxShowPhoneTypeOnNotification.Checked = true;
                checkBoxShowPhoneTypeOnNotification.Enabled = true;

                checkBoxShowPhoneTypeOnNotification.Checked = true;
                checkBoxShowPhoneNumberOnNotification.Enabled = true;

                // Enabling the phone book turns type and number display on, discarding whatever
                // the user had chosen before.
                checkBoxShowPhoneNumberOnNotification.Checked = true;
            }
        }
        #endregion 

        #region phonebook options

        /// <summary>
        /// ManualContactImagePathEntry reaches Settings only through this handler. SaveSettings
        /// does not copy it, and the value changes even when the dialog is cancelled.
        /// </summary>
        private void checkBoxManualContactImagePathEntry_CheckedChanged(object sender, EventArgs e)
        {
            Settings.ManualContactImagePathEntry = checkBoxManualContactImagePathEntry.Checked;
        }

        private void checkBoxSynchronizePhoneBook_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxManualContactImagePathEntry.Enabled = checkBoxSynchronizePhoneBook.Checked;
            // With synchronization on, manual image path entry is enabled but unchecked. With it
            // off, the entry is disabled and forced on.
            checkBoxManualContactImagePathEntry.Checked = !checkBoxSynchronizePhoneBook.Checked;
            // Writes to Settings at once rather than in SaveSettings. The in-memory value
            // therefore changes even if the dialog is later cancelled.
            Settings.SynchronizePhoneBook = checkBoxSynchronizePhoneBook.Checked;
        }
        #endregion

        #region list handling

        /// <summary>
        /// Adds MSN filter.
        /// </summary>
        private void buttonMSNsAdd_Click(object sender, EventArgs e)
        {
            // msn label must not contain the ';'
            if (isMSNValid(comboBoxMSNs.Text))
            {
                // Contains compares strings by value and case-sensitively. A duplicate is silently
                // ignored.
                if (!comboBoxMSNs.Items.Contains(comboBoxMSNs.Text))
                    comboBoxMSNs.Items.Add(comboBoxMSNs.Text);
            }
        }

        /// <summary>
        /// Removes MSN filter.
        /// </summary>
        private void buttonMSNsRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the text was typed rather than picked from the list, and
            // then nothing is removed.
            if (comboBoxMSNs.SelectedIndex != -1)
            {
                // First copy the item from the list to the text field of the control
                comboBoxMSNs.Text = comboBoxMSNs.SelectedItem.ToString();
                // Second remove the item
                comboBoxMSNs.Items.RemoveAt(comboBoxMSNs.SelectedIndex);
                comboBoxMSNs.Text = string.Empty;
            }
        }

        /// <summary>
        /// Adds extension filter.
        /// </summary>
        private void buttonExtensionsAdd_Click(object sender, EventArgs e)
        {
            // No validation happens here. MaxLength limits typed text to two characters. An empty
            // text is added as an empty entry, and only once because of the Contains check.
            if (!comboBoxExtensions.Items.Contains(comboBoxExtensions.Text))
                comboBoxExtensions.Items.Add(comboBoxExtensions.Text);
        }

        /// <summary>
        /// Removes extension filter.
        /// </summary>
        private void buttonExtensionsRemove_Click(object sender, EventArgs e)
        {
            if (comboBoxExtensions.SelectedIndex != -1)
            {
                comboBoxExtensions.Text = comboBoxExtensions.SelectedItem.ToString();
                comboBoxExtensions.Items.RemoveAt(comboBoxExtensions.SelectedIndex);
                comboBoxExtensions.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Max notifies is locked while notifications close together with the connection.
        /// </summary>
        private void checkBoxCloseOnConnectionClosed_CheckedChanged(object sender, EventArgs e)
        {
            // disable max notifies if auto close is enabled
            numericUpDownMaxNotifies.Enabled = !checkBoxCloseOnConnectionClosed.Checked;
        }

        /// <summary>
        /// Tests the connection.
        /// </summary>
        private void buttonConnectionTest_Click(object sender, EventArgs e)
        { 
            // stop the client
            FritzBoxClient.StopClient();

            // clear last result
            labelHelp.ResetText();
            // Repaints now so the emptied box is visible while TestConnection runs. The UI thread
            // cannot repaint on its own until this handler returns.
            labelHelp.Refresh();

            // write connection infos
            FritzBoxClient.Address = textBoxAddress.Text;
            // Address and port go straight into FritzBoxClient, so the tested values stay in
            // effect even if the dialog is then cancelled.
            FritzBoxClient.Port = (int)numericUpDownPort.Value;

            // test connection
            if (FritzBoxClient.TestConnection())
            {                
                // start the client
                FritzBoxClient.StartClient();
            }
        }

        /// <summary>
        /// Stops FritzBoxClient on closing of the configuration dialog
        /// </summary>
        private void FritzBoxConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // dissociate the callback function in the FritzBoxClient class
            FritzBoxClient.LogEvent -= new FritzBoxClient.LogEventHandler(OnLogAction);
            // stop the client
            FritzBoxClient.StopClient();
        }
        #endregion

        #region helper

        /// <summary>
        /// Checks whether a value with ';' or without anything is added to MSNs filter.
        /// </summary>
        /// <param name="msn"></param>
        /// <returns></returns>
        private bool isMSNValid(string msn)
        {
            string message = string.Empty;
            // Both checks run, so one message box lists every problem. For example, an empty text
            // reports only the missing MSN.
            if (msn.Length == 0)
                message += "No MSN specified. Some numbers/characters are needed.\n";
            if (msn.Contains(";"))
                message += "A ';' ist not allowed.\n";
            if (message == string.Empty)
                return true;
            else
            {
                MessageBox.Show(message);
                return false;
            }
        }

        /// <summary>
        /// Called to add a text to the label help. More than one line is allowed.
        /// </summary>
        /// <param name="logLevel">Log level</param>
        /// <param name="logMessage">The message text</param>
        private void OnLogAction(FritzBoxClient.LogLevel logLevel, string logMessage)
        {
            // Check whether we need to call 'Invoke' or not
            if (labelHelp.InvokeRequired)
            {
                SetTextCallback s = new SetTextCallback(OnLogAction);
                // Log events can arrive on a thread other than the UI thread, so the call is
                // marshalled with Invoke. Invoke is synchronous: the raising thread waits until
                // the UI thread has appended the text. The re-entered call then finds
                // InvokeRequired false and takes the else branch.
                Invoke(s, new object[] { logLevel, logMessage });
            }
            else
                labelHelp.Text += logMessage + Environment.NewLine;
        }
        #endregion

        private void buttonEditPhoneBook_Click(object sender, EventArgs e)
        {
            // The editor is disposed as soon as its modal dialog closes.
            using (EditPhoneBook phoneBookEditor = new EditPhoneBook())
                phoneBookEditor.ShowDialog();
        }
    }
}
