/*
 * Shared test helpers: a polling wait that pumps Windows Forms messages, control lookup, closing
 * message boxes opened by a click, unique temp folders, writing a phone book file and changing the
 * stored settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FritzManager;
using NUnit.Framework;

namespace FritzBox.Tests
{
  public static class Helpers
  {
    public static void WaitFor(Func<bool> condition, string what)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (!condition())
      {
        // Fails the test after 20 seconds, naming what it waited for; otherwise it polls every 50
        // ms.
        if (watch.Elapsed > TimeSpan.FromSeconds(20))
          Assert.Fail("Timed out waiting for " + what);
        // Pumps messages so timers and callbacks on this thread keep running during the wait.
        Application.DoEvents();
        Thread.Sleep(50);
      }
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
      // Searches nested controls; with no match, indexing the empty result throws, and a wrong
      // type fails the cast.
      return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Closes the message boxes that a click opens and gives their count.
    /// </summary>
    public static int CloseMessageBoxes(Action click)
    {
      int closed = 0;
      // A Windows Forms timer ticks only while a message loop runs, here the modal loop of each
      // box opened by click; each tick closes at most one box, so every 200 ms one more closes.
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 200;
      timer.Tick += delegate
      {
        foreach (Form form in Application.OpenForms)
        {
          if (form.GetType().Name.Contains("MessageBox"))
          {
            form.Close();
            closed++;
            break;
          }
        }
      };
      timer.Start();
      click();
      timer.Stop();
      timer.Dispose();
      return closed;
    }

    public static string NewFolder()
    {
      // The N format gives 32 hex digits without hyphens, so each call gets its own new folder.
      string folder = Path.Combine(Path.GetTempPath(), "FritzBoxTests-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(folder);
      return folder;
    }

    public static void WritePhoneBook(params PhoneBookItem[] contacts)
    {
      InternalPhoneBook book = new InternalPhoneBook();
      book.items.AddRange(contacts);
      // Overwrites the phone book file at the settings path with the serialized contacts.
      using (StreamWriter writer = new StreamWriter(Settings.PhoneBookFilePath))
        new XmlSerializer(typeof(InternalPhoneBook)).Serialize(writer, book);
    }

    public static void SetSetting(Action change)
    {
      // Loading first makes the change apply to the stored values, and the save persists them.
      Settings.Load();
      change();
      Settings.Save();
    }
  }
}
