// Stand-in for MediaPortal: the host's Windows Forms controls that the plug-in's dialogs use.
using System.Drawing;
using System.Windows.Forms;

namespace MediaPortal.UserInterface.Controls
{
  public class MPLabel : Label { }

  public class MPButton : Button { }

  public class MPCheckBox : CheckBox { }

  public class MPGroupBox : GroupBox { }

  public class MPNumericUpDown : NumericUpDown { }

  public class MPTabControl : TabControl { }

  public class MPComboBox : ComboBox
  {
    public Color BorderColor { get; set; }
  }

  public class MPTextBox : TextBox
  {
    public Color BorderColor { get; set; }
  }
}
