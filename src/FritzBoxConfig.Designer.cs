namespace FritzBox
{
    partial class FritzBoxConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FritzBoxConfig));
            this.labelVersion = new MediaPortal.UserInterface.Controls.MPLabel();
            this.okButton = new MediaPortal.UserInterface.Controls.MPButton();
            this.cancelButton = new MediaPortal.UserInterface.Controls.MPButton();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonConnectionTest = new MediaPortal.UserInterface.Controls.MPButton();
            this.labelHelp = new System.Windows.Forms.TextBox();
            this.tabPagePhoneBook = new System.Windows.Forms.TabPage();
            this.checkBoxSynchronizePhoneBook = new System.Windows.Forms.CheckBox();
            this.checkBoxManualContactImagePathEntry = new System.Windows.Forms.CheckBox();
            this.buttonEditPhoneBook = new System.Windows.Forms.Button();
            this.tabPageCallNotification = new System.Windows.Forms.TabPage();
            this.groupBoxNotification = new MediaPortal.UserInterface.Controls.MPGroupBox();
            this.buttonExtensionsRemove = new MediaPortal.UserInterface.Controls.MPButton();
            this.checkBoxFilterExtensions = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.buttonExtensionsAdd = new MediaPortal.UserInterface.Controls.MPButton();
            this.comboBoxExtensions = new MediaPortal.UserInterface.Controls.MPComboBox();
            this.checkBoxShowPhoneTypeOnNotification = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxShowUnknownCaller = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxUsePhonebook = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxShowPhoneNumberOnNotification = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxShowNotificationOnOutgoingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxCloseOnConnectionClosed = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxShowNotificationOnIncomingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.lblMaxNotifies = new MediaPortal.UserInterface.Controls.MPLabel();
            this.numericUpDownMaxNotifies = new MediaPortal.UserInterface.Controls.MPNumericUpDown();
            this.buttonMSNsRemove = new MediaPortal.UserInterface.Controls.MPButton();
            this.checkBoxFilterMSNs = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.buttonMSNsAdd = new MediaPortal.UserInterface.Controls.MPButton();
            this.comboBoxMSNs = new MediaPortal.UserInterface.Controls.MPComboBox();
            this.numericUpDownTimeout = new MediaPortal.UserInterface.Controls.MPNumericUpDown();
            this.checkBoxCloseOnTimout = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.groupBoxMedia = new MediaPortal.UserInterface.Controls.MPGroupBox();
            this.checkBoxResumeMediaOnOutgoingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxPauseMediaOnOutgoingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.mpLabel5 = new MediaPortal.UserInterface.Controls.MPLabel();
            this.mpIncomingSoundTextBox = new MediaPortal.UserInterface.Controls.MPTextBox();
            this.checkBoxResumeMediaOnIncomingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.checkBoxPauseMediaOnIncomingCall = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.tabPageConnection = new System.Windows.Forms.TabPage();
            this.numericUpDownDialPort = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxNASShareName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.vBPath = new System.Windows.Forms.TextBox();
            this.passwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxAddress = new MediaPortal.UserInterface.Controls.MPTextBox();
            this.labelPort = new MediaPortal.UserInterface.Controls.MPLabel();
            this.labelAddress = new MediaPortal.UserInterface.Controls.MPLabel();
            this.tabControlConfiguration = new MediaPortal.UserInterface.Controls.MPTabControl();
            this.tabPageMiscellaneous = new System.Windows.Forms.TabPage();
            this.updateInterval = new MediaPortal.UserInterface.Controls.MPNumericUpDown();
            this.checkBoxExtensiveLogging = new MediaPortal.UserInterface.Controls.MPCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPagePhoneBook.SuspendLayout();
            this.tabPageCallNotification.SuspendLayout();
            this.groupBoxNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNotifies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
            this.groupBoxMedia.SuspendLayout();
            this.tabPageConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDialPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlConfiguration.SuspendLayout();
            this.tabPageMiscellaneous.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVersion.Location = new System.Drawing.Point(332, 402);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(99, 25);
            this.labelVersion.TabIndex = 17;
            this.labelVersion.Text = "Version X.X.XXX";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(33, 402);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 15;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(496, 402);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Controls.Add(this.label5);
            this.tabPageDiagnostics.Controls.Add(this.buttonConnectionTest);
            this.tabPageDiagnostics.Controls.Add(this.labelHelp);
            this.tabPageDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiagnostics.Size = new System.Drawing.Size(573, 357);
            this.tabPageDiagnostics.TabIndex = 3;
            this.tabPageDiagnostics.Text = "Diagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Connection test results";
            // 
            // buttonConnectionTest
            // 
            this.buttonConnectionTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnectionTest.Location = new System.Drawing.Point(30, 24);
            this.buttonConnectionTest.Name = "buttonConnectionTest";
            this.buttonConnectionTest.Size = new System.Drawing.Size(103, 46);
            this.buttonConnectionTest.TabIndex = 13;
            this.buttonConnectionTest.Text = "Connection test";
            this.buttonConnectionTest.UseVisualStyleBackColor = true;
            this.buttonConnectionTest.Click += new System.EventHandler(this.buttonConnectionTest_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHelp.Location = new System.Drawing.Point(6, 107);
            this.labelHelp.Multiline = true;
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labelHelp.Size = new System.Drawing.Size(561, 235);
            this.labelHelp.TabIndex = 12;
            // 
            // tabPagePhoneBook
            // 
            this.tabPagePhoneBook.Controls.Add(this.checkBoxSynchronizePhoneBook);
            this.tabPagePhoneBook.Controls.Add(this.checkBoxManualContactImagePathEntry);
            this.tabPagePhoneBook.Controls.Add(this.buttonEditPhoneBook);
            this.tabPagePhoneBook.Location = new System.Drawing.Point(4, 22);
            this.tabPagePhoneBook.Name = "tabPagePhoneBook";
            this.tabPagePhoneBook.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePhoneBook.Size = new System.Drawing.Size(573, 357);
            this.tabPagePhoneBook.TabIndex = 2;
            this.tabPagePhoneBook.Text = "Phone book";
            this.tabPagePhoneBook.UseVisualStyleBackColor = true;
            // 
            // checkBoxSynchronizePhoneBook
            // 
            this.checkBoxSynchronizePhoneBook.AutoSize = true;
            this.checkBoxSynchronizePhoneBook.Location = new System.Drawing.Point(34, 33);
            this.checkBoxSynchronizePhoneBook.Name = "checkBoxSynchronizePhoneBook";
            this.checkBoxSynchronizePhoneBook.Size = new System.Drawing.Size(221, 17);
            this.checkBoxSynchronizePhoneBook.TabIndex = 27;
            this.checkBoxSynchronizePhoneBook.Text = "Synchronize phone book with FRITZ!Box";
            this.checkBoxSynchronizePhoneBook.UseVisualStyleBackColor = true;
            this.checkBoxSynchronizePhoneBook.CheckedChanged += new System.EventHandler(this.checkBoxSynchronizePhoneBook_CheckedChanged);
            // 
            // checkBoxManualContactImagePathEntry
            // 
            this.checkBoxManualContactImagePathEntry.AutoSize = true;
            this.checkBoxManualContactImagePathEntry.Location = new System.Drawing.Point(49, 56);
            this.checkBoxManualContactImagePathEntry.Name = "checkBoxManualContactImagePathEntry";
            this.checkBoxManualContactImagePathEntry.Size = new System.Drawing.Size(181, 17);
            this.checkBoxManualContactImagePathEntry.TabIndex = 26;
            this.checkBoxManualContactImagePathEntry.Text = "Manual contact image path entry";
            this.checkBoxManualContactImagePathEntry.UseVisualStyleBackColor = true;
            this.checkBoxManualContactImagePathEntry.CheckedChanged += new System.EventHandler(this.checkBoxManualContactImagePathEntry_CheckedChanged);
            // 
            // buttonEditPhoneBook
            // 
            this.buttonEditPhoneBook.Location = new System.Drawing.Point(221, 127);
            this.buttonEditPhoneBook.Name = "buttonEditPhoneBook";
            this.buttonEditPhoneBook.Size = new System.Drawing.Size(117, 46);
            this.buttonEditPhoneBook.TabIndex = 0;
            this.buttonEditPhoneBook.Text = "Edit phone book";
            this.buttonEditPhoneBook.UseVisualStyleBackColor = true;
            this.buttonEditPhoneBook.Click += new System.EventHandler(this.buttonEditPhoneBook_Click);
            // 
            // tabPageCallNotification
            // 
            this.tabPageCallNotification.Controls.Add(this.groupBoxNotification);
            this.tabPageCallNotification.Controls.Add(this.groupBoxMedia);
            this.tabPageCallNotification.Location = new System.Drawing.Point(4, 22);
            this.tabPageCallNotification.Name = "tabPageCallNotification";
            this.tabPageCallNotification.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCallNotification.Size = new System.Drawing.Size(573, 357);
            this.tabPageCallNotification.TabIndex = 1;
            this.tabPageCallNotification.Text = "Call notfication";
            this.tabPageCallNotification.UseVisualStyleBackColor = true;
            // 
            // groupBoxNotification
            // 
            this.groupBoxNotification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNotification.Controls.Add(this.buttonExtensionsRemove);
            this.groupBoxNotification.Controls.Add(this.checkBoxFilterExtensions);
            this.groupBoxNotification.Controls.Add(this.buttonExtensionsAdd);
            this.groupBoxNotification.Controls.Add(this.comboBoxExtensions);
            this.groupBoxNotification.Controls.Add(this.checkBoxShowPhoneTypeOnNotification);
            this.groupBoxNotification.Controls.Add(this.checkBoxShowUnknownCaller);
            this.groupBoxNotification.Controls.Add(this.checkBoxUsePhonebook);
            this.groupBoxNotification.Controls.Add(this.checkBoxShowPhoneNumberOnNotification);
            this.groupBoxNotification.Controls.Add(this.checkBoxShowNotificationOnOutgoingCall);
            this.groupBoxNotification.Controls.Add(this.checkBoxCloseOnConnectionClosed);
            this.groupBoxNotification.Controls.Add(this.checkBoxShowNotificationOnIncomingCall);
            this.groupBoxNotification.Controls.Add(this.lblMaxNotifies);
            this.groupBoxNotification.Controls.Add(this.numericUpDownMaxNotifies);
            this.groupBoxNotification.Controls.Add(this.buttonMSNsRemove);
            this.groupBoxNotification.Controls.Add(this.checkBoxFilterMSNs);
            this.groupBoxNotification.Controls.Add(this.buttonMSNsAdd);
            this.groupBoxNotification.Controls.Add(this.comboBoxMSNs);
            this.groupBoxNotification.Controls.Add(this.numericUpDownTimeout);
            this.groupBoxNotification.Controls.Add(this.checkBoxCloseOnTimout);
            this.groupBoxNotification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxNotification.Location = new System.Drawing.Point(6, 6);
            this.groupBoxNotification.Name = "groupBoxNotification";
            this.groupBoxNotification.Size = new System.Drawing.Size(559, 242);
            this.groupBoxNotification.TabIndex = 0;
            this.groupBoxNotification.TabStop = false;
            this.groupBoxNotification.Text = "Notification settings";
            // 
            // buttonExtensionsRemove
            // 
            this.buttonExtensionsRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExtensionsRemove.Location = new System.Drawing.Point(309, 209);
            this.buttonExtensionsRemove.Name = "buttonExtensionsRemove";
            this.buttonExtensionsRemove.Size = new System.Drawing.Size(63, 21);
            this.buttonExtensionsRemove.TabIndex = 22;
            this.buttonExtensionsRemove.Text = "Remove";
            this.buttonExtensionsRemove.UseVisualStyleBackColor = true;
            this.buttonExtensionsRemove.Click += new System.EventHandler(this.buttonExtensionsRemove_Click);
            // 
            // checkBoxFilterExtensions
            // 
            this.checkBoxFilterExtensions.AutoSize = true;
            this.checkBoxFilterExtensions.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxFilterExtensions.Location = new System.Drawing.Point(225, 161);
            this.checkBoxFilterExtensions.Name = "checkBoxFilterExtensions";
            this.checkBoxFilterExtensions.Size = new System.Drawing.Size(305, 17);
            this.checkBoxFilterExtensions.TabIndex = 19;
            this.checkBoxFilterExtensions.Text = "Show outgoing call notification only for following extensions:";
            this.checkBoxFilterExtensions.UseVisualStyleBackColor = true;
            this.checkBoxFilterExtensions.CheckedChanged += new System.EventHandler(this.checkBoxFilterExtensions_CheckedChanged);
            // 
            // buttonExtensionsAdd
            // 
            this.buttonExtensionsAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExtensionsAdd.Location = new System.Drawing.Point(225, 209);
            this.buttonExtensionsAdd.Name = "buttonExtensionsAdd";
            this.buttonExtensionsAdd.Size = new System.Drawing.Size(63, 21);
            this.buttonExtensionsAdd.TabIndex = 21;
            this.buttonExtensionsAdd.Text = "Add";
            this.buttonExtensionsAdd.UseVisualStyleBackColor = true;
            this.buttonExtensionsAdd.Click += new System.EventHandler(this.buttonExtensionsAdd_Click);
            // 
            // comboBoxExtensions
            // 
            this.comboBoxExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxExtensions.BorderColor = System.Drawing.Color.Empty;
            this.comboBoxExtensions.FormattingEnabled = true;
            this.comboBoxExtensions.Location = new System.Drawing.Point(225, 180);
            this.comboBoxExtensions.MaxLength = 2;
            this.comboBoxExtensions.Name = "comboBoxExtensions";
            this.comboBoxExtensions.Size = new System.Drawing.Size(51, 21);
            this.comboBoxExtensions.Sorted = true;
            this.comboBoxExtensions.TabIndex = 20;
            // 
            // checkBoxShowPhoneTypeOnNotification
            // 
            this.checkBoxShowPhoneTypeOnNotification.AutoSize = true;
            this.checkBoxShowPhoneTypeOnNotification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxShowPhoneTypeOnNotification.Location = new System.Drawing.Point(295, 19);
            this.checkBoxShowPhoneTypeOnNotification.Name = "checkBoxShowPhoneTypeOnNotification";
            this.checkBoxShowPhoneTypeOnNotification.Size = new System.Drawing.Size(107, 17);
            this.checkBoxShowPhoneTypeOnNotification.TabIndex = 18;
            this.checkBoxShowPhoneTypeOnNotification.Text = "Show phone type";
            this.checkBoxShowPhoneTypeOnNotification.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowUnknownCaller
            // 
            this.checkBoxShowUnknownCaller.AutoSize = true;
            this.checkBoxShowUnknownCaller.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxShowUnknownCaller.Location = new System.Drawing.Point(32, 136);
            this.checkBoxShowUnknownCaller.Name = "checkBoxShowUnknownCaller";
            this.checkBoxShowUnknownCaller.Size = new System.Drawing.Size(126, 17);
            this.checkBoxShowUnknownCaller.TabIndex = 16;
            this.checkBoxShowUnknownCaller.Text = "Show unknown caller";
            this.checkBoxShowUnknownCaller.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsePhonebook
            // 
            this.checkBoxUsePhonebook.AutoSize = true;
            this.checkBoxUsePhonebook.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxUsePhonebook.Location = new System.Drawing.Point(15, 115);
            this.checkBoxUsePhonebook.Name = "checkBoxUsePhonebook";
            this.checkBoxUsePhonebook.Size = new System.Drawing.Size(103, 17);
            this.checkBoxUsePhonebook.TabIndex = 15;
            this.checkBoxUsePhonebook.Text = "Use phone book";
            this.checkBoxUsePhonebook.UseVisualStyleBackColor = true;
            this.checkBoxUsePhonebook.CheckedChanged += new System.EventHandler(this.checkBoxUsePhonebook_CheckedChanged);
            // 
            // checkBoxShowPhoneNumberOnNotification
            // 
            this.checkBoxShowPhoneNumberOnNotification.AutoSize = true;
            this.checkBoxShowPhoneNumberOnNotification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxShowPhoneNumberOnNotification.Location = new System.Drawing.Point(410, 20);
            this.checkBoxShowPhoneNumberOnNotification.Name = "checkBoxShowPhoneNumberOnNotification";
            this.checkBoxShowPhoneNumberOnNotification.Size = new System.Drawing.Size(122, 17);
            this.checkBoxShowPhoneNumberOnNotification.TabIndex = 17;
            this.checkBoxShowPhoneNumberOnNotification.Text = "Show phone number";
            this.checkBoxShowPhoneNumberOnNotification.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowNotificationOnOutgoingCall
            // 
            this.checkBoxShowNotificationOnOutgoingCall.AutoSize = true;
            this.checkBoxShowNotificationOnOutgoingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxShowNotificationOnOutgoingCall.Location = new System.Drawing.Point(157, 19);
            this.checkBoxShowNotificationOnOutgoingCall.Name = "checkBoxShowNotificationOnOutgoingCall";
            this.checkBoxShowNotificationOnOutgoingCall.Size = new System.Drawing.Size(129, 17);
            this.checkBoxShowNotificationOnOutgoingCall.TabIndex = 13;
            this.checkBoxShowNotificationOnOutgoingCall.Text = "Show on outgoing call";
            this.checkBoxShowNotificationOnOutgoingCall.UseVisualStyleBackColor = true;
            // 
            // checkBoxCloseOnConnectionClosed
            // 
            this.checkBoxCloseOnConnectionClosed.AutoSize = true;
            this.checkBoxCloseOnConnectionClosed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxCloseOnConnectionClosed.Location = new System.Drawing.Point(15, 70);
            this.checkBoxCloseOnConnectionClosed.Name = "checkBoxCloseOnConnectionClosed";
            this.checkBoxCloseOnConnectionClosed.Size = new System.Drawing.Size(198, 17);
            this.checkBoxCloseOnConnectionClosed.TabIndex = 9;
            this.checkBoxCloseOnConnectionClosed.Text = "Auto-close after connection is closed";
            this.checkBoxCloseOnConnectionClosed.UseVisualStyleBackColor = true;
            this.checkBoxCloseOnConnectionClosed.CheckedChanged += new System.EventHandler(this.checkBoxCloseOnConnectionClosed_CheckedChanged);
            // 
            // checkBoxShowNotificationOnIncomingCall
            // 
            this.checkBoxShowNotificationOnIncomingCall.AutoSize = true;
            this.checkBoxShowNotificationOnIncomingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxShowNotificationOnIncomingCall.Location = new System.Drawing.Point(15, 20);
            this.checkBoxShowNotificationOnIncomingCall.Name = "checkBoxShowNotificationOnIncomingCall";
            this.checkBoxShowNotificationOnIncomingCall.Size = new System.Drawing.Size(130, 17);
            this.checkBoxShowNotificationOnIncomingCall.TabIndex = 12;
            this.checkBoxShowNotificationOnIncomingCall.Text = "Show on incoming call";
            this.checkBoxShowNotificationOnIncomingCall.UseVisualStyleBackColor = true;
            // 
            // lblMaxNotifies
            // 
            this.lblMaxNotifies.AutoSize = true;
            this.lblMaxNotifies.Location = new System.Drawing.Point(30, 93);
            this.lblMaxNotifies.Name = "lblMaxNotifies";
            this.lblMaxNotifies.Size = new System.Drawing.Size(90, 13);
            this.lblMaxNotifies.TabIndex = 8;
            this.lblMaxNotifies.Text = "Maximum notifies:";
            // 
            // numericUpDownMaxNotifies
            // 
            this.numericUpDownMaxNotifies.Location = new System.Drawing.Point(126, 89);
            this.numericUpDownMaxNotifies.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMaxNotifies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxNotifies.Name = "numericUpDownMaxNotifies";
            this.numericUpDownMaxNotifies.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownMaxNotifies.TabIndex = 7;
            this.numericUpDownMaxNotifies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaxNotifies.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // buttonMSNsRemove
            // 
            this.buttonMSNsRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMSNsRemove.Location = new System.Drawing.Point(97, 209);
            this.buttonMSNsRemove.Name = "buttonMSNsRemove";
            this.buttonMSNsRemove.Size = new System.Drawing.Size(63, 21);
            this.buttonMSNsRemove.TabIndex = 5;
            this.buttonMSNsRemove.Text = "Remove";
            this.buttonMSNsRemove.UseVisualStyleBackColor = true;
            this.buttonMSNsRemove.Click += new System.EventHandler(this.buttonMSNsRemove_Click);
            // 
            // checkBoxFilterMSNs
            // 
            this.checkBoxFilterMSNs.AutoSize = true;
            this.checkBoxFilterMSNs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxFilterMSNs.Location = new System.Drawing.Point(15, 161);
            this.checkBoxFilterMSNs.Name = "checkBoxFilterMSNs";
            this.checkBoxFilterMSNs.Size = new System.Drawing.Size(167, 17);
            this.checkBoxFilterMSNs.TabIndex = 2;
            this.checkBoxFilterMSNs.Text = "Show only for following MSNs:";
            this.checkBoxFilterMSNs.UseVisualStyleBackColor = true;
            this.checkBoxFilterMSNs.CheckedChanged += new System.EventHandler(this.checkBoxFilterMSNs_CheckedChanged);
            this.checkBoxFilterMSNs.Click += new System.EventHandler(this.checkBoxFilterMSNs_CheckedChanged);
            // 
            // buttonMSNsAdd
            // 
            this.buttonMSNsAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMSNsAdd.Location = new System.Drawing.Point(13, 209);
            this.buttonMSNsAdd.Name = "buttonMSNsAdd";
            this.buttonMSNsAdd.Size = new System.Drawing.Size(63, 21);
            this.buttonMSNsAdd.TabIndex = 4;
            this.buttonMSNsAdd.Text = "Add";
            this.buttonMSNsAdd.UseVisualStyleBackColor = true;
            this.buttonMSNsAdd.Click += new System.EventHandler(this.buttonMSNsAdd_Click);
            // 
            // comboBoxMSNs
            // 
            this.comboBoxMSNs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMSNs.BorderColor = System.Drawing.Color.Empty;
            this.comboBoxMSNs.FormattingEnabled = true;
            this.comboBoxMSNs.Location = new System.Drawing.Point(15, 180);
            this.comboBoxMSNs.MaxLength = 20;
            this.comboBoxMSNs.Name = "comboBoxMSNs";
            this.comboBoxMSNs.Size = new System.Drawing.Size(182, 21);
            this.comboBoxMSNs.Sorted = true;
            this.comboBoxMSNs.TabIndex = 3;
            // 
            // numericUpDownTimeout
            // 
            this.numericUpDownTimeout.Enabled = false;
            this.numericUpDownTimeout.Location = new System.Drawing.Point(195, 43);
            this.numericUpDownTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTimeout.Name = "numericUpDownTimeout";
            this.numericUpDownTimeout.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownTimeout.TabIndex = 1;
            this.numericUpDownTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxCloseOnTimout
            // 
            this.checkBoxCloseOnTimout.AutoSize = true;
            this.checkBoxCloseOnTimout.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxCloseOnTimout.Location = new System.Drawing.Point(15, 45);
            this.checkBoxCloseOnTimout.Name = "checkBoxCloseOnTimout";
            this.checkBoxCloseOnTimout.Size = new System.Drawing.Size(175, 17);
            this.checkBoxCloseOnTimout.TabIndex = 0;
            this.checkBoxCloseOnTimout.Text = "Auto-close after timeout expired:";
            this.checkBoxCloseOnTimout.UseVisualStyleBackColor = true;
            this.checkBoxCloseOnTimout.CheckedChanged += new System.EventHandler(this.checkBoxCloseOnTimout_CheckedChanged);
            // 
            // groupBoxMedia
            // 
            this.groupBoxMedia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMedia.Controls.Add(this.checkBoxResumeMediaOnOutgoingCall);
            this.groupBoxMedia.Controls.Add(this.checkBoxPauseMediaOnOutgoingCall);
            this.groupBoxMedia.Controls.Add(this.mpLabel5);
            this.groupBoxMedia.Controls.Add(this.mpIncomingSoundTextBox);
            this.groupBoxMedia.Controls.Add(this.checkBoxResumeMediaOnIncomingCall);
            this.groupBoxMedia.Controls.Add(this.checkBoxPauseMediaOnIncomingCall);
            this.groupBoxMedia.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxMedia.Location = new System.Drawing.Point(6, 254);
            this.groupBoxMedia.Name = "groupBoxMedia";
            this.groupBoxMedia.Size = new System.Drawing.Size(559, 97);
            this.groupBoxMedia.TabIndex = 1;
            this.groupBoxMedia.TabStop = false;
            this.groupBoxMedia.Text = "Media settings";
            // 
            // checkBoxResumeMediaOnOutgoingCall
            // 
            this.checkBoxResumeMediaOnOutgoingCall.AutoSize = true;
            this.checkBoxResumeMediaOnOutgoingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxResumeMediaOnOutgoingCall.Location = new System.Drawing.Point(233, 40);
            this.checkBoxResumeMediaOnOutgoingCall.Name = "checkBoxResumeMediaOnOutgoingCall";
            this.checkBoxResumeMediaOnOutgoingCall.Size = new System.Drawing.Size(118, 17);
            this.checkBoxResumeMediaOnOutgoingCall.TabIndex = 11;
            this.checkBoxResumeMediaOnOutgoingCall.Text = "Resume on call end";
            this.checkBoxResumeMediaOnOutgoingCall.UseVisualStyleBackColor = true;
            // 
            // checkBoxPauseMediaOnOutgoingCall
            // 
            this.checkBoxPauseMediaOnOutgoingCall.AutoSize = true;
            this.checkBoxPauseMediaOnOutgoingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxPauseMediaOnOutgoingCall.Location = new System.Drawing.Point(215, 20);
            this.checkBoxPauseMediaOnOutgoingCall.Name = "checkBoxPauseMediaOnOutgoingCall";
            this.checkBoxPauseMediaOnOutgoingCall.Size = new System.Drawing.Size(132, 17);
            this.checkBoxPauseMediaOnOutgoingCall.TabIndex = 10;
            this.checkBoxPauseMediaOnOutgoingCall.Text = "Pause on outgoing call";
            this.checkBoxPauseMediaOnOutgoingCall.UseVisualStyleBackColor = true;
            this.checkBoxPauseMediaOnOutgoingCall.CheckedChanged += new System.EventHandler(this.checkBoxPauseMediaOnOutgoingCall_CheckedChanged);
            // 
            // mpLabel5
            // 
            this.mpLabel5.AutoSize = true;
            this.mpLabel5.Location = new System.Drawing.Point(12, 69);
            this.mpLabel5.Name = "mpLabel5";
            this.mpLabel5.Size = new System.Drawing.Size(191, 13);
            this.mpLabel5.TabIndex = 9;
            this.mpLabel5.Text = "Incoming call sound (path to wave file):";
            // 
            // mpIncomingSoundTextBox
            // 
            this.mpIncomingSoundTextBox.AccessibleDescription = "";
            this.mpIncomingSoundTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mpIncomingSoundTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mpIncomingSoundTextBox.Location = new System.Drawing.Point(211, 66);
            this.mpIncomingSoundTextBox.Name = "mpIncomingSoundTextBox";
            this.mpIncomingSoundTextBox.Size = new System.Drawing.Size(331, 20);
            this.mpIncomingSoundTextBox.TabIndex = 6;
            // 
            // checkBoxResumeMediaOnIncomingCall
            // 
            this.checkBoxResumeMediaOnIncomingCall.AutoSize = true;
            this.checkBoxResumeMediaOnIncomingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxResumeMediaOnIncomingCall.Location = new System.Drawing.Point(33, 40);
            this.checkBoxResumeMediaOnIncomingCall.Name = "checkBoxResumeMediaOnIncomingCall";
            this.checkBoxResumeMediaOnIncomingCall.Size = new System.Drawing.Size(118, 17);
            this.checkBoxResumeMediaOnIncomingCall.TabIndex = 1;
            this.checkBoxResumeMediaOnIncomingCall.Text = "Resume on call end";
            this.checkBoxResumeMediaOnIncomingCall.UseVisualStyleBackColor = true;
            // 
            // checkBoxPauseMediaOnIncomingCall
            // 
            this.checkBoxPauseMediaOnIncomingCall.AutoSize = true;
            this.checkBoxPauseMediaOnIncomingCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxPauseMediaOnIncomingCall.Location = new System.Drawing.Point(15, 20);
            this.checkBoxPauseMediaOnIncomingCall.Name = "checkBoxPauseMediaOnIncomingCall";
            this.checkBoxPauseMediaOnIncomingCall.Size = new System.Drawing.Size(133, 17);
            this.checkBoxPauseMediaOnIncomingCall.TabIndex = 0;
            this.checkBoxPauseMediaOnIncomingCall.Text = "Pause on incoming call";
            this.checkBoxPauseMediaOnIncomingCall.UseVisualStyleBackColor = true;
            this.checkBoxPauseMediaOnIncomingCall.CheckedChanged += new System.EventHandler(this.checkBoxStopMedia_CheckedChanged);
            // 
            // tabPageConnection
            // 
            this.tabPageConnection.Controls.Add(this.numericUpDownDialPort);
            this.tabPageConnection.Controls.Add(this.label6);
            this.tabPageConnection.Controls.Add(this.textBoxNASShareName);
            this.tabPageConnection.Controls.Add(this.label2);
            this.tabPageConnection.Controls.Add(this.vBPath);
            this.tabPageConnection.Controls.Add(this.passwd);
            this.tabPageConnection.Controls.Add(this.label3);
            this.tabPageConnection.Controls.Add(this.label1);
            this.tabPageConnection.Controls.Add(this.numericUpDownPort);
            this.tabPageConnection.Controls.Add(this.pictureBox1);
            this.tabPageConnection.Controls.Add(this.textBoxAddress);
            this.tabPageConnection.Controls.Add(this.labelPort);
            this.tabPageConnection.Controls.Add(this.labelAddress);
            this.tabPageConnection.Location = new System.Drawing.Point(4, 22);
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnection.Size = new System.Drawing.Size(573, 357);
            this.tabPageConnection.TabIndex = 0;
            this.tabPageConnection.Text = "Connection";
            this.tabPageConnection.UseVisualStyleBackColor = true;
            // 
            // numericUpDownDialPort
            // 
            this.numericUpDownDialPort.Location = new System.Drawing.Point(129, 152);
            this.numericUpDownDialPort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownDialPort.Name = "numericUpDownDialPort";
            this.numericUpDownDialPort.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownDialPort.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "NAS share name";
            // 
            // textBoxNASShareName
            // 
            this.textBoxNASShareName.Location = new System.Drawing.Point(110, 257);
            this.textBoxNASShareName.Name = "textBoxNASShareName";
            this.textBoxNASShareName.Size = new System.Drawing.Size(119, 20);
            this.textBoxNASShareName.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(354, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Voice box path (e. g. \\\\fritz.box\\FRITZ.NAS\\USBStore\\FRITZ\\voicebox)";
            // 
            // vBPath
            // 
            this.vBPath.Location = new System.Drawing.Point(17, 216);
            this.vBPath.Name = "vBPath";
            this.vBPath.Size = new System.Drawing.Size(369, 20);
            this.vBPath.TabIndex = 29;
            // 
            // passwd
            // 
            this.passwd.Location = new System.Drawing.Point(206, 97);
            this.passwd.Name = "passwd";
            this.passwd.PasswordChar = '*';
            this.passwd.Size = new System.Drawing.Size(100, 20);
            this.passwd.TabIndex = 27;
            this.passwd.Text = "passwd";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 23);
            this.label3.TabIndex = 31;
            this.label3.Text = "Dial port (telephone)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(142, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "Password";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(206, 58);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownPort.TabIndex = 14;
            this.numericUpDownPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPort.Value = new decimal(new int[] {
            1012,
            0,
            0,
            0});
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FritzBox.Properties.Resources.FritzBox;
            this.pictureBox1.Location = new System.Drawing.Point(15, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(97, 99);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAddress.BorderColor = System.Drawing.Color.Empty;
            this.textBoxAddress.Location = new System.Drawing.Point(206, 18);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(138, 20);
            this.textBoxAddress.TabIndex = 10;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(142, 59);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 13;
            this.labelPort.Text = "Port";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(142, 23);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(45, 13);
            this.labelAddress.TabIndex = 12;
            this.labelAddress.Text = "Address";
            // 
            // tabControlConfiguration
            // 
            this.tabControlConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlConfiguration.Controls.Add(this.tabPageConnection);
            this.tabControlConfiguration.Controls.Add(this.tabPageCallNotification);
            this.tabControlConfiguration.Controls.Add(this.tabPagePhoneBook);
            this.tabControlConfiguration.Controls.Add(this.tabPageMiscellaneous);
            this.tabControlConfiguration.Controls.Add(this.tabPageDiagnostics);
            this.tabControlConfiguration.Location = new System.Drawing.Point(11, 12);
            this.tabControlConfiguration.Name = "tabControlConfiguration";
            this.tabControlConfiguration.SelectedIndex = 0;
            this.tabControlConfiguration.Size = new System.Drawing.Size(581, 383);
            this.tabControlConfiguration.TabIndex = 14;
            // 
            // tabPageMiscellaneous
            // 
            this.tabPageMiscellaneous.Controls.Add(this.updateInterval);
            this.tabPageMiscellaneous.Controls.Add(this.checkBoxExtensiveLogging);
            this.tabPageMiscellaneous.Controls.Add(this.label4);
            this.tabPageMiscellaneous.Location = new System.Drawing.Point(4, 22);
            this.tabPageMiscellaneous.Name = "tabPageMiscellaneous";
            this.tabPageMiscellaneous.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMiscellaneous.Size = new System.Drawing.Size(573, 357);
            this.tabPageMiscellaneous.TabIndex = 4;
            this.tabPageMiscellaneous.Text = "Miscellaneous";
            this.tabPageMiscellaneous.UseVisualStyleBackColor = true;
            // 
            // updateInterval
            // 
            this.updateInterval.Location = new System.Drawing.Point(33, 45);
            this.updateInterval.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.updateInterval.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.updateInterval.Name = "updateInterval";
            this.updateInterval.Size = new System.Drawing.Size(47, 20);
            this.updateInterval.TabIndex = 22;
            this.updateInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updateInterval.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // checkBoxExtensiveLogging
            // 
            this.checkBoxExtensiveLogging.AutoSize = true;
            this.checkBoxExtensiveLogging.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxExtensiveLogging.Location = new System.Drawing.Point(33, 94);
            this.checkBoxExtensiveLogging.Name = "checkBoxExtensiveLogging";
            this.checkBoxExtensiveLogging.Size = new System.Drawing.Size(399, 17);
            this.checkBoxExtensiveLogging.TabIndex = 21;
            this.checkBoxExtensiveLogging.Text = "Extensive logging: Phone numbers and contact names are written to the log file!";
            this.checkBoxExtensiveLogging.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Auto update frequency (seconds)";
            // 
            // FritzBoxConfig
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(602, 439);
            this.Controls.Add(this.tabControlConfiguration);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FritzBoxConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRITZ!Box Manager configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FritzBoxConfig_FormClosing);
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPagePhoneBook.ResumeLayout(false);
            this.tabPagePhoneBook.PerformLayout();
            this.tabPageCallNotification.ResumeLayout(false);
            this.groupBoxNotification.ResumeLayout(false);
            this.groupBoxNotification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNotifies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
            this.groupBoxMedia.ResumeLayout(false);
            this.groupBoxMedia.PerformLayout();
            this.tabPageConnection.ResumeLayout(false);
            this.tabPageConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDialPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlConfiguration.ResumeLayout(false);
            this.tabPageMiscellaneous.ResumeLayout(false);
            this.tabPageMiscellaneous.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MediaPortal.UserInterface.Controls.MPLabel labelVersion;
        private MediaPortal.UserInterface.Controls.MPButton okButton;
        private MediaPortal.UserInterface.Controls.MPButton cancelButton;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.TabPage tabPagePhoneBook;
        private System.Windows.Forms.TabPage tabPageCallNotification;
        private MediaPortal.UserInterface.Controls.MPGroupBox groupBoxNotification;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxCloseOnConnectionClosed;
        private MediaPortal.UserInterface.Controls.MPLabel lblMaxNotifies;
        private MediaPortal.UserInterface.Controls.MPNumericUpDown numericUpDownMaxNotifies;
        private MediaPortal.UserInterface.Controls.MPButton buttonMSNsRemove;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxFilterMSNs;
        private MediaPortal.UserInterface.Controls.MPButton buttonMSNsAdd;
        private MediaPortal.UserInterface.Controls.MPComboBox comboBoxMSNs;
        private MediaPortal.UserInterface.Controls.MPNumericUpDown numericUpDownTimeout;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxCloseOnTimout;
        private MediaPortal.UserInterface.Controls.MPGroupBox groupBoxMedia;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxResumeMediaOnOutgoingCall;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxPauseMediaOnOutgoingCall;
        private MediaPortal.UserInterface.Controls.MPLabel mpLabel5;
        private MediaPortal.UserInterface.Controls.MPTextBox mpIncomingSoundTextBox;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxResumeMediaOnIncomingCall;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxPauseMediaOnIncomingCall;
        private System.Windows.Forms.TabPage tabPageConnection;
        private MediaPortal.UserInterface.Controls.MPTabControl tabControlConfiguration;
        private MediaPortal.UserInterface.Controls.MPButton buttonConnectionTest;
        private System.Windows.Forms.TextBox labelHelp;
        private System.Windows.Forms.Button buttonEditPhoneBook;
        private System.Windows.Forms.TabPage tabPageMiscellaneous;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox vBPath;
        private System.Windows.Forms.TextBox passwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MediaPortal.UserInterface.Controls.MPTextBox textBoxAddress;
        private MediaPortal.UserInterface.Controls.MPLabel labelPort;
        private MediaPortal.UserInterface.Controls.MPLabel labelAddress;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxExtensiveLogging;
        private MediaPortal.UserInterface.Controls.MPNumericUpDown updateInterval;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxShowNotificationOnOutgoingCall;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxShowNotificationOnIncomingCall;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxNASShareName;
        private System.Windows.Forms.NumericUpDown numericUpDownDialPort;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxShowPhoneTypeOnNotification;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxShowUnknownCaller;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxUsePhonebook;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxShowPhoneNumberOnNotification;
        private MediaPortal.UserInterface.Controls.MPButton buttonExtensionsRemove;
        private MediaPortal.UserInterface.Controls.MPCheckBox checkBoxFilterExtensions;
        private MediaPortal.UserInterface.Controls.MPButton buttonExtensionsAdd;
        private MediaPortal.UserInterface.Controls.MPComboBox comboBoxExtensions;
        private System.Windows.Forms.CheckBox checkBoxManualContactImagePathEntry;
        private System.Windows.Forms.CheckBox checkBoxSynchronizePhoneBook;
    }
}
