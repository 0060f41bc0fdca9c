// Stand-in for MediaPortal: the host program, doing the host's part and no more.
// "config" shows the plug-in's configuration; "start [CallList|VoiceBox|PhoneBook]" runs the plug-in
// in the chosen view until Enter or the end of the input, then stops it.
using System;
using MediaPortal.GUI.Library;

namespace MediaPortal
{
  public static class Program
  {
    [STAThread]
    public static int Main(string[] args)
    {
      FritzBox.FritzBox plugin = new FritzBox.FritzBox();
      string command = args.Length > 0 ? args[0] : string.Empty;
      if (command == "config")
      {
        ((ISetupForm)plugin).ShowPlugin();
        return 0;
      }
      if (command == "start")
      {
        ((IPlugin)plugin).Start();
        if (args.Length > 1)
          FritzBox.Settings.CurrentMode = (FritzBox.GUIMode)Enum.Parse(typeof(FritzBox.GUIMode), args[1], true);
        Console.ReadLine();
        ((IPlugin)plugin).Stop();
        return 0;
      }
      Console.Error.WriteLine("usage: MediaPortalHost.exe config | start [CallList|VoiceBox|PhoneBook]");
      return 2;
    }
  }
}
