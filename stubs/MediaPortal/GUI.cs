// Stand-in for MediaPortal: the host's plug-in entry points and the GUI the plug-in fills;
// the GUI is shown by writing each property and each list row to the console.
using System;

namespace MediaPortal.GUI.Library
{
  public interface IPlugin
  {
    void Start();
    void Stop();
  }

  public interface ISetupForm
  {
    void ShowPlugin();
  }

  public static class GUIPropertyManager
  {
    public static void SetProperty(string tag, string value)
    {
      Console.WriteLine("GUI property {0} = {1}", tag, value);
    }
  }

  public class GUIListItem
  {
    public string Label { get; set; }
    public string Label2 { get; set; }
    public string IconImage { get; set; }
  }

  public class GUIListControl
  {
    public void Clear()
    {
      Console.WriteLine("GUI list cleared");
    }

    public void Add(GUIListItem item)
    {
      Console.WriteLine("GUI list row: {0} | {1} | {2}", item.Label, item.Label2, item.IconImage);
    }
  }
}
