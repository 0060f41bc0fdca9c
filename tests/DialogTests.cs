/*
 * Drives the configuration dialog and the phone book editor as a user would, finding controls by
 * name. The tests check what these write to the host's settings file and to the phone book file.
 * The dialog writes the settings on OK, Settings.Load reads them back into static properties such
 * as FritzBoxClient.Address, and a second dialog shows what was stored. The editor tests start
 * from a phone book written with synchronization off and read the saved file back after Close.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FritzManager;
using MediaPortal.Configuration;
using NUnit.Framework;

namespace FritzBox.Tests
{
  [TestFixture]
  public class DialogTests
  {
    /// <summary>
    /// The file that the host's settings class reads and writes, in the configuration folder.
    /// </summary>
    private static string SettingsFile
    {
      get { return Config.GetFile(Config.Dir.Config, "MediaPortal.xml"); }
    }

    private static void WriteUnsynchronizedPhoneBook(params PhoneBookItem[] contacts)
    {
      // Synchronization is switched off before the contacts are written.
      Helpers.SetSetting(() => Settings.SynchronizePhoneBook = false);
      Helpers.WritePhoneBook(contacts);
    }

    [Test]
    public void ConfigureOkSavesTheChangesAndANewDialogShowsThem()
    {
      using (FritzBoxConfig dialog = new FritzBoxConfig())
      {
        dialog.Show();
        // Values are set directly on the controls; nothing is stored until okButton is clicked.
        Helpers.Find<TextBox>(dialog, "textBoxAddress").Text = "box.example";
        Helpers.Find<NumericUpDown>(dialog, "numericUpDownPort").Value = 1013;
        Helpers.Find<TextBox>(dialog, "passwd").Text = "geheim";
        Helpers.Find<NumericUpDown>(dialog, "numericUpDownDialPort").Value = 50;
        Helpers.Find<NumericUpDown>(dialog, "updateInterval").Value = 120;

        Helpers.Find<TabControl>(dialog, "tabControlConfiguration").SelectedTab = Helpers.Find<TabPage>(dialog, "tabPageCallNotification");
        // The timeout spinner follows the check box both ways, so both states are checked before
        // it is left on.
        CheckBox closeOnTimeout = Helpers.Find<CheckBox>(dialog, "checkBoxCloseOnTimout");
        closeOnTimeout.Checked = false;
        Assert.IsFalse(Helpers.Find<NumericUpDown>(dialog, "numericUpDownTimeout").Enabled);
        closeOnTimeout.Checked = true;
        Assert.IsTrue(Helpers.Find<NumericUpDown>(dialog, "numericUpDownTimeout").Enabled);

        Helpers.Find<CheckBox>(dialog, "checkBoxFilterMSNs").Checked = true;
        // Emptied first so the saved MSN list holds only the one added number.
        Helpers.Find<ComboBox>(dialog, "comboBoxMSNs").Items.Clear();
        Helpers.Find<ComboBox>(dialog, "comboBoxMSNs").Text = "987654";
        Helpers.Find<Button>(dialog, "buttonMSNsAdd").PerformClick();

        Helpers.Find<Button>(dialog, "okButton").PerformClick();
      }

      // The password text appears unchanged in the settings file.
      StringAssert.Contains("geheim", File.ReadAllText(SettingsFile));
      // Reads the file back into the static settings, including FritzBoxClient's Address and Port.
      Settings.Load();
      Assert.AreEqual("box.example", FritzBoxClient.Address);
      Assert.AreEqual(1013, FritzBoxClient.Port);
      Assert.AreEqual("geheim", Settings.Password);
      // The dial port is kept as text and the update interval as a number of seconds.
      Assert.AreEqual("50", Settings.DialPort);
      Assert.AreEqual(120, Settings.UpdateInterval);
      Assert.IsTrue(Settings.CloseNotificationOnTimeout);
      Assert.IsTrue(Settings.FilterMSNs);
      CollectionAssert.AreEqual(new[] { "987654" }, Settings.MSNList);

      using (FritzBoxConfig dialog = new FritzBoxConfig())
      {
        dialog.Show();
        Assert.AreEqual("box.example", Helpers.Find<TextBox>(dialog, "textBoxAddress").Text);
        Assert.AreEqual(1013, Helpers.Find<NumericUpDown>(dialog, "numericUpDownPort").Value);
        Assert.AreEqual("geheim", Helpers.Find<TextBox>(dialog, "passwd").Text);
        Assert.AreEqual("50", Helpers.Find<NumericUpDown>(dialog, "numericUpDownDialPort").Text);
        Assert.AreEqual("120", Helpers.Find<NumericUpDown>(dialog, "updateInterval").Text);
        Assert.IsTrue(Helpers.Find<CheckBox>(dialog, "checkBoxCloseOnTimout").Checked);
        // With one MSN and the filter on, the combo box is enabled.
        Assert.AreEqual(1, Helpers.Find<ComboBox>(dialog, "comboBoxMSNs").Items.Count);
        Assert.IsTrue(Helpers.Find<ComboBox>(dialog, "comboBoxMSNs").Enabled);
        dialog.Close();
      }
    }

    [Test]
    public void ConfigureCancelLeavesTheSettingsFileAsItWas()
    {
      Helpers.SetSetting(() => FritzBoxClient.Address = "before.example");
      // The cache is written first, so the file already holds the old address when it is read for
      // comparison.
      MediaPortal.Profile.Settings.SaveCache();
      string before = File.ReadAllText(SettingsFile);

      using (FritzBoxConfig dialog = new FritzBoxConfig())
      {
        dialog.Show();
        Helpers.Find<TextBox>(dialog, "textBoxAddress").Text = "after.example";
        // Cancel must neither change the file nor leave the typed address where Load would read
        // it.
        Helpers.Find<Button>(dialog, "cancelButton").PerformClick();
      }

      Assert.AreEqual(before, File.ReadAllText(SettingsFile));
      Settings.Load();
      Assert.AreEqual("before.example", FritzBoxClient.Address);
    }

    [Test]
    public void FilterListsRefuseEmptyAndSemicolonEntriesAndKeepAddsAndRemoves()
    {
      using (FritzBoxConfig dialog = new FritzBoxConfig())
      {
        dialog.Show();
        Helpers.Find<TabControl>(dialog, "tabControlConfiguration").SelectedTab = Helpers.Find<TabPage>(dialog, "tabPageCallNotification");
        ComboBox msns = Helpers.Find<ComboBox>(dialog, "comboBoxMSNs");
        Button addMsn = Helpers.Find<Button>(dialog, "buttonMSNsAdd");
        msns.Items.Clear();
        CheckBox filterMsns = Helpers.Find<CheckBox>(dialog, "checkBoxFilterMSNs");
        filterMsns.Checked = false;
        Assert.IsFalse(msns.Enabled);
        filterMsns.Checked = true;
        Assert.IsTrue(msns.Enabled && addMsn.Enabled);

        // An empty entry and one with a semicolon each bring up one message box, which the helper
        // closes, and neither is added.
        msns.Text = string.Empty;
        Assert.AreEqual(1, Helpers.CloseMessageBoxes(addMsn.PerformClick));
        msns.Text = "12;34";
        Assert.AreEqual(1, Helpers.CloseMessageBoxes(addMsn.PerformClick));
        Assert.AreEqual(0, msns.Items.Count);

        // The second "111" is a duplicate and is not added again.
        foreach (string msn in new[] { "111", "222", "111" })
        {
          msns.Text = msn;
          addMsn.PerformClick();
        }
        CollectionAssert.AreEqual(new[] { "111", "222" }, msns.Items);
        // Remove acts on the selected entry, so index 0 removes "111".
        msns.SelectedIndex = 0;
        Helpers.Find<Button>(dialog, "buttonMSNsRemove").PerformClick();
        CollectionAssert.AreEqual(new[] { "222" }, msns.Items);

        // Same for extensions: adding 10 and 11 and removing index 0 leaves 11, and the filter
        // flag is saved with OK.
        ComboBox extensions = Helpers.Find<ComboBox>(dialog, "comboBoxExtensions");
        extensions.Items.Clear();
        Helpers.Find<CheckBox>(dialog, "checkBoxFilterExtensions").Checked = true;
        foreach (string extension in new[] { "10", "11" })
        {
          extensions.Text = extension;
          Helpers.Find<Button>(dialog, "buttonExtensionsAdd").PerformClick();
        }
        extensions.SelectedIndex = 0;
        Helpers.Find<Button>(dialog, "buttonExtensionsRemove").PerformClick();

        Helpers.Find<Button>(dialog, "okButton").PerformClick();
      }

      Settings.Load();
      CollectionAssert.AreEqual(new[] { "222" }, Settings.MSNList);
      CollectionAssert.AreEqual(new[] { "11" }, Settings.ExtensionList);
      Assert.IsTrue(Settings.FilterExtensions);
    }

    [Test]
    public void EditPhoneBookListsEditsAndDeletesContactsAndSavesOnClose()
    {
      WriteUnsynchronizedPhoneBook(
        new PhoneBookItem("Anna Alt", new[] { new PhoneNumber { type = "home", Value = "030 111" } }) { UniqueID = "1" },
        new PhoneBookItem("Bernd Brot", new[] { new PhoneNumber { type = "mobile", Value = "0171 222" } }) { UniqueID = "2" });

      using (EditPhoneBook editor = new EditPhoneBook())
      {
        editor.Show();
        DataGridView grid = Helpers.Find<DataGridView>(editor, "dataGridView");
        // Cells[1] holds the contact name; the label counts contacts and uses the singular for
        // one, as checked after the delete.
        Assert.AreEqual("Anna Alt", grid.Rows[0].Cells[1].Value);
        Assert.AreEqual("Bernd Brot", grid.Rows[1].Cells[1].Value);
        Assert.AreEqual("2 contacts", Helpers.Find<Label>(editor, "label1").Text);
        Assert.AreEqual("030 111", Helpers.Find<TextBox>(editor, "textBoxPhoneNumber1").Text);
        // Type index 2 is saved as "mobile", as the check after Close shows.
        Helpers.Find<ComboBox>(editor, "comboBoxPhoneNumber2").SelectedIndex = 2;
        Helpers.Find<TextBox>(editor, "textBoxPhoneNumber2").Text = "0160 999";

        // moving to another row as a click does: Mono raises RowLeave but no RowValidating
        grid.CurrentCell = grid.Rows[1].Cells[1];
        // Bernd Brot has one number, so the second field is cleared rather than keeping Anna's.
        Assert.AreEqual("Anna Alt", grid.Rows[0].Cells[1].Value);
        Assert.AreEqual("0171 222", Helpers.Find<TextBox>(editor, "textBoxPhoneNumber1").Text);
        Assert.AreEqual(string.Empty, Helpers.Find<TextBox>(editor, "textBoxPhoneNumber2").Text);
        // A name edited directly in the grid is kept too; the delete then removes the current row,
        // Bernd Brot, leaving only ID 1.
        grid.Rows[0].Cells[1].Value = "Anna Neu";
        Helpers.Find<Button>(editor, "buttonDeleteSelectedContact").PerformClick();
        Assert.AreEqual("1 contact", Helpers.Find<Label>(editor, "label1").Text);
        // Close saves the phone book file that is read back below.
        editor.Close();
      }

      // Only key 1 is left, with the new name, the unchanged home number and the number typed
      // before the row change.
      Dictionary<string, PhoneBookItem> saved = InternalPhoneBook.loadPhoneBook(Settings.PhoneBookFilePath);
      CollectionAssert.AreEqual(new[] { "1" }, saved.Keys);
      Assert.AreEqual("Anna Neu", saved["1"].Name);
      Assert.AreEqual(new PhoneNumber { type = "home", Value = "030 111" }, saved["1"].PhoneNumbers[0]);
      Assert.AreEqual(new PhoneNumber { type = "mobile", Value = "0160 999" }, saved["1"].PhoneNumbers[1]);
    }

    [Test]
    public void EditPhoneBookGivesTheNumbersTypedAfterANewContactToThatContact()
    {
      WriteUnsynchronizedPhoneBook(new PhoneBookItem("Anna Alt", new[] { new PhoneNumber { type = "home", Value = "030 111" } }) { UniqueID = "1" });

      using (EditPhoneBook editor = new EditPhoneBook())
      {
        editor.Show();
        DataGridView grid = Helpers.Find<DataGridView>(editor, "dataGridView");
        grid.Focus();
        // The grid's new row is where a user types a new contact.
        grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "Emil Neu";

        // leaving the grid for the number fields commits the new row
        ComboBox type = Helpers.Find<ComboBox>(editor, "comboBoxPhoneNumber1");
        type.Focus();
        Application.DoEvents();
        Assert.AreEqual("Emil Neu", grid.CurrentRow.Cells[1].Value);
        // Index 0 is saved as "home".
        type.SelectedIndex = 0;
        Helpers.Find<TextBox>(editor, "textBoxPhoneNumber1").Text = "0221 777";
        // Moving back to the first row stores the typed number with Emil Neu, the row that was
        // current while it was typed.
        grid.CurrentCell = grid.Rows[0].Cells[1];
        editor.Close();
      }

      List<PhoneBookItem> saved = new List<PhoneBookItem>(InternalPhoneBook.loadPhoneBook(Settings.PhoneBookFilePath).Values);
      // Both the old and the new contact are saved.
      Assert.AreEqual(2, saved.Count);
      PhoneBookItem emil = saved.Find(contact => contact.Name == "Emil Neu");
      Assert.AreEqual(new PhoneNumber { type = "home", Value = "0221 777" }, emil.PhoneNumbers[0]);
    }
  }
}
