/*
 * Edits the contact list in a grid, with up to three typed phone numbers per contact in fields
 * beside it, and writes every change into a PhoneBook that is loaded from and saved to an XML
 * file. On load, the Settings.SynchronizePhoneBook flag chooses between a mostly read-only view
 * and full manual editing. Each grid row carries the contact's unique ID in a hidden first column,
 * and every handler uses that ID to find the contact in phoneBook.Items. Phone number edits are
 * not written at once: a dirty flag collects them, and they are flushed when the user leaves a
 * row, when the form closes, or dropped when the contact is deleted.
 */
using System;
using System.Windows.Forms;

namespace FritzBox
{
  public partial class EditPhoneBook : Form
  {
    #region variables

    /// <summary>
    /// Holds the contacts behind the grid; rows and this collection are linked only by the ID in
    /// column 0.
    /// </summary>
    private PhoneBook phoneBook = new PhoneBook();
    /// <summary>
    /// Set by the phone number field handlers; once updatePhoneNumbersInContactItem succeeds it is
    /// cleared, so unchanged rows are not rewritten.
    /// </summary>
    private bool phoneNumberChanges;
    /// <summary>
    /// ID of the most recently added row, used by dataGridView_CellValueChanged when that row's ID
    /// cell is still empty.
    /// </summary>
    private string newContactID;

    #endregion variables

    #region constructor

    public EditPhoneBook()
    {
      InitializeComponent();
    }

    #endregion constructor

    #region private members

    #region display handling

    /// <summary>
    /// Adds one row per contact in the order the Items values are enumerated; the column order here
    /// must match the column indexes used in dataGridView_CellValueChanged and EditPhoneBook_Load.
    /// </summary>
    private void fillTable()
    {
      phoneBook.LoadPhoneBookFromXMLFile();

      foreach (FritzManager.PhoneBookItem t_contact in phoneBook.Items.Values)
      {
        dataGridView.Rows.Add(new object[] { t_contact.UniqueID, t_contact.Name, t_contact.ShowCallNotification, t_contact.RingTonePath, t_contact.ImageURL });
      }
    }

    /// <summary>
    /// Maps an XML type name to a slot index, ignoring case: "home" gives 0, "work" or "business"
    /// gives 1, "mobile" gives 2, and anything else gives -1, which leaves a combo box with no
    /// selection.
    /// </summary>
    private int getPhoneNumberType(string phoneNumberType)
    {
      switch (phoneNumberType.ToLower())
      {
        case "home":
          return 0;
        case "work":
        case "business":
          return 1;
        case "mobile":
          return 2;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Reverse mapping: Display gives the label shown to the user, XML gives the stored name. For
    /// example, "Business" read from the file maps to 1 and is saved back as "work". An unknown
    /// index gives an empty string.
    /// </summary>
    private string getPhoneNumberType(int phoneNumberType, PhoneTypeFormat phoneTypeFormat)
    {
      string t_ret;

      switch (phoneNumberType)
      {
        case 0:
          t_ret = (phoneTypeFormat == PhoneTypeFormat.Display) ? "Home" : "home";
          break;
        case 1:
          t_ret = (phoneTypeFormat == PhoneTypeFormat.Display) ? "Business" : "work";
          break;
        case 2:
          t_ret = (phoneTypeFormat == PhoneTypeFormat.Display) ? "Mobile" : "mobile";
          break;
        default:
          t_ret = string.Empty;
          break;
      }

      return t_ret;
    }

    /// <summary>
    /// The new row has no contact behind it, so nothing is written for it.
    /// </summary>
    private void updatePhoneNumbersInContactItem()
    {
      if (dataGridView.CurrentRow.Index != dataGridView.NewRowIndex)
      {
        string uniqueID = dataGridView.CurrentRow.Cells[0].Value.ToString();
        FritzManager.PhoneBookItem contact = phoneBook.Items[uniqueID];
        // Starts from three empty entries so that a cleared field also clears that slot in the
        // contact.
        contact.PhoneNumbers = new FritzManager.PhoneNumber[] { new FritzManager.PhoneNumber(), new FritzManager.PhoneNumber(), new FritzManager.PhoneNumber() };
        FritzManager.PhoneNumber t_number;

        if (textBoxPhoneNumber1.Text != string.Empty)
        {
          if (comboBoxPhoneNumber1.SelectedIndex != -1)
          {
            t_number = new FritzManager.PhoneNumber();
            t_number.type = getPhoneNumberType(comboBoxPhoneNumber1.SelectedIndex, PhoneTypeFormat.XML);
            t_number.Value = textBoxPhoneNumber1.Text;
            contact.PhoneNumbers[0] = t_number;
          }
          else
            return;
        }
        if (textBoxPhoneNumber2.Text != string.Empty)
        {
          if (comboBoxPhoneNumber2.SelectedIndex != -1)
          {
            t_number = new FritzManager.PhoneNumber();
            t_number.type = getPhoneNumberType(comboBoxPhoneNumber2.SelectedIndex, PhoneTypeFormat.XML);
            t_number.Value = textBoxPhoneNumber2.Text;
            contact.PhoneNumbers[1] = t_number;
          }
          else
            return;
        }
        if (textBoxPhoneNumber3.Text != string.Empty)
        {
          if (comboBoxPhoneNumber3.SelectedIndex != -1)
          {
            t_number = new FritzManager.PhoneNumber();
            t_number.type = getPhoneNumberType(comboBoxPhoneNumber3.SelectedIndex, PhoneTypeFormat.XML);
            t_number.Value = textBoxPhoneNumber3.Text;
            contact.PhoneNumbers[2] = t_number;
          }
          else
            return;
        }

        phoneBook.EditItem(contact);

        // Cleared only when the write has reached EditItem.
        phoneNumberChanges = false;
      }
    }

    /// <summary>
    /// Handlers are detached while the fields are filled from code, so loading a contact does not
    /// mark it as changed.
    /// </summary>
    private void updatePhoneNumbersInGUI(FritzManager.PhoneBookItem contact)
    {
      int t_index = 0;

      unregisterPhoneNumberFieldChanges();

      clearPhoneNumberFields();

      if (contact.PhoneNumbers != null)
      {
        foreach (FritzManager.PhoneNumber t_number in contact.PhoneNumbers)
        {
          if (!string.IsNullOrEmpty(t_number.Value))
          {
            // Only the first three numbers are shown; the switch has no case for any index above
            // 2.
            switch (t_index)
            {
              case 0:
                // When synchronizing, the combo box list is replaced by the single type this
                // number has, so the user sees its type but cannot pick another.
                if (Settings.SynchronizePhoneBook == true)
                {
                  comboBoxPhoneNumber1.Items.Clear();
                  comboBoxPhoneNumber1.Items.Add(getPhoneNumberType(getPhoneNumberType(t_number.type), PhoneTypeFormat.Display));
                  comboBoxPhoneNumber1.SelectedIndex = 0;
                }
                else
                  comboBoxPhoneNumber1.SelectedIndex = getPhoneNumberType(t_number.type);

                textBoxPhoneNumber1.Text = t_number.Value;

                break;
              case 1:
                if (Settings.SynchronizePhoneBook == true)
                {
                  comboBoxPhoneNumber2.Items.Clear();
                  comboBoxPhoneNumber2.Items.Add(getPhoneNumberType(getPhoneNumberType(t_number.type), PhoneTypeFormat.Display));
                  comboBoxPhoneNumber2.SelectedIndex = 0;
                }
                else
                  comboBoxPhoneNumber2.SelectedIndex = getPhoneNumberType(t_number.type);

                textBoxPhoneNumber2.Text = t_number.Value;

                break;
              case 2:
                if (Settings.SynchronizePhoneBook == true)
                {
                  comboBoxPhoneNumber3.Items.Clear();
                  comboBoxPhoneNumber3.Items.Add(getPhoneNumberType(getPhoneNumberType(t_number.type), PhoneTypeFormat.Display));
                  comboBoxPhoneNumber3.SelectedIndex = 0;
                }
                else
                  comboBoxPhoneNumber3.SelectedIndex = getPhoneNumberType(t_number.type);

                textBoxPhoneNumber3.Text = t_number.Value;

                break;
            }
          }
          else
          {
            // When synchronizing, a slot with an empty number gets an empty type list.
            if (Settings.SynchronizePhoneBook == true)
            {
              switch (t_index)
              {
                case 0:
                  comboBoxPhoneNumber1.Items.Clear();
                  break;
                case 1:
                  comboBoxPhoneNumber2.Items.Clear();
                  break;
                case 2:
                  comboBoxPhoneNumber3.Items.Clear();
                  break;
              }
            }
          }

          t_index++;
        }
      }

      registerPhoneNumberFieldChanges();
    }

    /// <summary>
    /// Setting SelectedIndex to -1 also removes a stale type from a previous contact.
    /// </summary>
    private void clearPhoneNumberFields()
    {
      comboBoxPhoneNumber1.SelectedIndex = -1;
      textBoxPhoneNumber1.ResetText();

      comboBoxPhoneNumber2.SelectedIndex = -1;
      textBoxPhoneNumber2.ResetText();

      comboBoxPhoneNumber3.SelectedIndex = -1;
      textBoxPhoneNumber3.ResetText();
    }

    /// <summary>
    /// Change tracking is used only for manual editing, where the fields are writable. Each call
    /// must be paired with unregisterPhoneNumberFieldChanges, or a handler is attached twice.
    /// </summary>
    private void registerPhoneNumberFieldChanges()
    {
      if (!Settings.SynchronizePhoneBook)
      {
        comboBoxPhoneNumber1.SelectedIndexChanged += new EventHandler(comboBoxPhoneNumbers_SelectedIndexChanged);
        comboBoxPhoneNumber2.SelectedIndexChanged += new EventHandler(comboBoxPhoneNumbers_SelectedIndexChanged);
        comboBoxPhoneNumber3.SelectedIndexChanged += new EventHandler(comboBoxPhoneNumbers_SelectedIndexChanged);

        textBoxPhoneNumber1.TextChanged += new EventHandler(textBoxPhoneNumbers_TextChanged);
        textBoxPhoneNumber2.TextChanged += new EventHandler(textBoxPhoneNumbers_TextChanged);
        textBoxPhoneNumber3.TextChanged += new EventHandler(textBoxPhoneNumbers_TextChanged);

        textBoxPhoneNumber1.Enter += new EventHandler(textBoxPhoneNumber1_Enter);
        textBoxPhoneNumber2.Enter += new EventHandler(textBoxPhoneNumber2_Enter);
        textBoxPhoneNumber3.Enter += new EventHandler(textBoxPhoneNumber3_Enter);
      }
    }

    private void unregisterPhoneNumberFieldChanges()
    {
      if (!Settings.SynchronizePhoneBook)
      {
        comboBoxPhoneNumber1.SelectedIndexChanged -= comboBoxPhoneNumbers_SelectedIndexChanged;
        comboBoxPhoneNumber2.SelectedIndexChanged -= comboBoxPhoneNumbers_SelectedIndexChanged;
        comboBoxPhoneNumber3.SelectedIndexChanged -= comboBoxPhoneNumbers_SelectedIndexChanged;

        textBoxPhoneNumber1.TextChanged -= textBoxPhoneNumbers_TextChanged;
        textBoxPhoneNumber2.TextChanged -= textBoxPhoneNumbers_TextChanged;
        textBoxPhoneNumber3.TextChanged -= textBoxPhoneNumbers_TextChanged;

        textBoxPhoneNumber1.Enter -= textBoxPhoneNumber1_Enter;
        textBoxPhoneNumber2.Enter -= textBoxPhoneNumber2_Enter;
        textBoxPhoneNumber3.Enter -= textBoxPhoneNumber3_Enter;
      }
    }

    /// <summary>
    /// For example, 1 gives "1 contact" and 5 gives "5 contacts". The count comes from phoneBook,
    /// not from the grid rows, so the empty new row is not counted.
    /// </summary>
    private void updateContactCount()
    {
      if (phoneBook.Count > 1)
        label1.Text = phoneBook.Count + " contacts";
      else if (phoneBook.Count == 1)
        label1.Text = phoneBook.Count + " contact";
      else if (phoneBook.Count == 0)
        label1.Text = "No contacts";
    }

    #endregion display handling

    #region eventhandling

    private void EditPhoneBook_Load(object sender, EventArgs e)
    {
      // only show the button and make the table editable if no synchronisation is done
      dataGridView.Columns[4].Visible = (Settings.ManualContactImagePathEntry || !Settings.SynchronizePhoneBook);
      // The Name column is editable only in manual mode; the ID column stays read-only as set in
      // the designer.
      dataGridView.Columns[1].ReadOnly = Settings.SynchronizePhoneBook;
      dataGridView.AllowUserToAddRows = !Settings.SynchronizePhoneBook;
      dataGridView.AllowUserToDeleteRows = !Settings.SynchronizePhoneBook;
      buttonDeleteSelectedContact.Visible = !Settings.SynchronizePhoneBook;
      textBoxPhoneNumber1.ReadOnly = Settings.SynchronizePhoneBook;
      textBoxPhoneNumber2.ReadOnly = Settings.SynchronizePhoneBook;
      textBoxPhoneNumber3.ReadOnly = Settings.SynchronizePhoneBook;

      // subscribe events

      if (!Settings.SynchronizePhoneBook)
      {
        dataGridView.RowValidating += new DataGridViewCellCancelEventHandler(dataGridView_RowValidating);
        // RowLeave reuses the validating handler, which takes a plain EventArgs, so phone numbers
        // are also flushed when focus leaves a row.
        dataGridView.RowLeave += new DataGridViewCellEventHandler(dataGridView_RowValidating);
        dataGridView.UserAddedRow += new DataGridViewRowEventHandler(dataGridView_UserAddedRow);
      }

      registerPhoneNumberFieldChanges();

      // The table is filled before SelectionChanged and CellValueChanged are attached, so adding
      // rows does not write back into the phone book.
      fillTable();
      dataGridView.RefreshEdit();

      dataGridView.SelectionChanged += new EventHandler(dataGridView_SelectionChanged);
      dataGridView.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
      // Called directly to show the numbers and picture of the row that is selected first.
      dataGridView_SelectionChanged(dataGridView, EventArgs.Empty);

      // In synchronize mode the user cannot add rows, so an empty grid would leave nothing to do.
      if (dataGridView.Rows.Count == 0 && Settings.SynchronizePhoneBook)
      {
        MessageBox.Show("No phone book entries yet!" + Environment.NewLine + "Add a phone book in the FRITZ!Box settings and start MediaPortal to synchronize contacts!", "Edit phone book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.Close();
      }
    }

    /// <summary>
    /// Only a real contact row is looked up; an empty selection or the new row clears the number
    /// fields.
    /// </summary>
    private void dataGridView_SelectionChanged(object sender, EventArgs e)
    {
      if (dataGridView.SelectedCells.Count > 0 && dataGridView.SelectedCells[0].RowIndex != dataGridView.NewRowIndex)
      {
        string uniqueID = dataGridView.CurrentRow.Cells[0].Value.ToString();
        FritzManager.PhoneBookItem contact = phoneBook.Items[uniqueID];

        string t_imagePath = phoneBook.GetContactImagePath(contact);

        // FileInfo turns a relative image path into a full path before the picture box loads it.
        pictureBoxCaller.ImageLocation = new System.IO.FileInfo(t_imagePath).FullName;

        updatePhoneNumbersInGUI(contact);
      }
      else
        clearPhoneNumberFields();
    }

    private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Column 0 holds the ID, which is written from code in dataGridView_UserAddedRow, so changes
      // to it are ignored.
      if (e.ColumnIndex != 0)
      {
        string uniqueID = (dataGridView.Rows[e.RowIndex].Cells[0].Value ?? newContactID).ToString();
        FritzManager.PhoneBookItem contact = phoneBook.Items[uniqueID];

        // When the cell value is null, the value being edited is used instead.
        object t_value = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
        switch (e.ColumnIndex)
        {
          case 1: //Name
            contact.Name = (string)t_value;
            // Sorted again because a new name can change where the contact belongs.
            phoneBook.SortPhoneBook();
            break;
          case 2: //ShowCallNotification
            contact.ShowCallNotification = (bool)t_value;
            break;
          case 3: //RingTonePath
            contact.RingTonePath = (string)t_value;
            break;
          case 4: //ContactImage
            contact.ImageURL = (string)t_value;
            break;
        }

        phoneBook.EditItem(contact);
      }
    }

    /// <summary>
    /// EndEdit commits the cell being edited so its value reaches the phone book before saving.
    /// </summary>
    private void EditPhoneBook_FormClosing(object sender, FormClosingEventArgs e)
    {
      // we want to be able to leave also when there are invalid cells
      dataGridView.EndEdit();

      if (phoneNumberChanges)
        updatePhoneNumbersInContactItem();

      // drop the rows that were entered but never filled in
      foreach (FritzManager.PhoneBookItem t_contact in new System.Collections.Generic.List<FritzManager.PhoneBookItem>(phoneBook.Items.Values))
        if (string.IsNullOrEmpty(t_contact.Name) && (t_contact.PhoneNumbers == null || t_contact.PhoneNumbers.Length == 0))
          phoneBook.DeleteItem(t_contact.UniqueID);

      phoneBook.SavePhoneBookToXMLFile();

      // unsubscribe events
      dataGridView.SelectionChanged -= dataGridView_SelectionChanged;
      dataGridView.CellValueChanged -= dataGridView_CellValueChanged;

      if (!Settings.SynchronizePhoneBook)
      {
        dataGridView.RowValidating -= dataGridView_RowValidating;
        dataGridView.RowLeave -= dataGridView_RowValidating;
        dataGridView.UserAddedRow -= dataGridView_UserAddedRow;
      }

      unregisterPhoneNumberFieldChanges();
    }

    private void comboBoxPhoneNumbers_SelectedIndexChanged(object sender, EventArgs e)
    {
      phoneNumberChanges = true;
    }

    private void textBoxPhoneNumbers_TextChanged(object sender, EventArgs e)
    {
      phoneNumberChanges = true;
    }

    /// <summary>
    /// Moves focus back to the type box, because a number without a type is not written by
    /// updatePhoneNumbersInContactItem.
    /// </summary>
    private void textBoxPhoneNumber1_Enter(object sender, EventArgs e)
    {
      if (comboBoxPhoneNumber1.SelectedIndex == -1)
      {
        MessageBox.Show("Please select a phone number type for the first number field!", "Missing phone number type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        comboBoxPhoneNumber1.Focus();
      }
    }

    private void textBoxPhoneNumber2_Enter(object sender, EventArgs e)
    {
      if (comboBoxPhoneNumber2.SelectedIndex == -1)
      {
        MessageBox.Show("Please select a phone number type for the second number field!", "Missing phone number type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        comboBoxPhoneNumber2.Focus();
      }
    }

    private void textBoxPhoneNumber3_Enter(object sender, EventArgs e)
    {
      if (comboBoxPhoneNumber3.SelectedIndex == -1)
      {
        MessageBox.Show("Please select a phone number type for the third number field!", "Missing phone number type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        comboBoxPhoneNumber3.Focus();
      }
    }

    /// <summary>
    /// BeginInvoke delays moving the current cell until the grid has finished adding the row.
    /// </summary>
    private void dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
    {
      if (!dataGridView.ContainsFocus && e.Row.Index > 0) // Mono moves to the new row when the grid is left after adding a contact
        BeginInvoke(new MethodInvoker(delegate { dataGridView.CurrentCell = dataGridView.Rows[e.Row.Index - 1].Cells[1]; }));

      // The ID is taken from the current time, written into the hidden cell, and remembered in
      // newContactID.
      string t_uniqueID = DateTime.Now.ToBinary().ToString();

      dataGridView.CurrentRow.Cells[0].Value = t_uniqueID;

      // Starts with an empty name and no numbers; FormClosing removes such contacts if they are
      // still blank.
      FritzManager.PhoneBookItem t_newContact = new FritzManager.PhoneBookItem(string.Empty, new FritzManager.PhoneNumber[0]);
      t_newContact.UniqueID = t_uniqueID;
      newContactID = t_uniqueID;
      phoneBook.AddItem(t_newContact);
    }

    /// <summary>
    /// The check on the new row index skips the empty row at the bottom, which has no contact.
    /// </summary>
    private void buttonDeleteContact_Click(object sender, EventArgs e)
    {
      // if it wasn't the last row of the table
      if (dataGridView.SelectedCells.Count > 0 && dataGridView.CurrentRow.Index != dataGridView.NewRowIndex)
      {
        string uniqueID = dataGridView.Rows[dataGridView.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
        phoneBook.DeleteItem(uniqueID);
        // Cleared so that a later row leave does not try to write numbers to the deleted contact.
        phoneNumberChanges = false;
        // Removing the row raises RowsRemoved, which updates the count label.
        dataGridView.Rows.RemoveAt(dataGridView.SelectedCells[0].RowIndex);
      }
    }

    /// <summary>
    /// Writes pending phone number edits to the contact of the row being left.
    /// </summary>
    private void dataGridView_RowValidating(object sender, EventArgs e)
    {
      if (phoneNumberChanges)
        updatePhoneNumbersInContactItem();
    }

    /// <summary>
    /// Also runs for each row fillTable adds, so the label counts up while the table loads.
    /// </summary>
    private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      updateContactCount();
    }

    private void dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      updateContactCount();
    }

    #endregion eventhandling

    #endregion private members
  }
}
