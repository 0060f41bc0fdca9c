using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FritzManager;
using NUnit.Framework;

namespace FritzBox.Tests
{
  /// <summary>
  /// The jobs that talk to a FRITZ!Box, against the stand-in started on 127.0.0.1.
  /// </summary>
  [TestFixture]
  public class FritzBoxStandInTests
  {
    private const string Password = "secret";

    private Process box;
    /// <summary>
    /// Filled on the process output thread and read by printed on the test thread, so every access
    /// locks the list; it is never cleared, so it holds all lines since the fixture started.
    /// </summary>
    private readonly List<string> boxOutput = new List<string>();
    private string dataFolder;
    private int callMonitorPort;

    [TestFixtureSetUp]
    public void StartStandIn()
    {
      dataFolder = Helpers.NewFolder();
      // The stub data sits beside the test binaries, one folder up from the base directory.
      string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "FritzBoxStandIn", "data");
      foreach (string file in Directory.GetFiles(shipped))
        File.Copy(file, Path.Combine(dataFolder, Path.GetFileName(file)));

      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      callMonitorPort = ((IPEndPoint)free.LocalEndpoint).Port;
      free.Stop();

      // Arguments are password, data folder and port, in that order; the folder is quoted so a
      // path with spaces stays one argument.
      ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("FritzBoxStandIn.exe {0} \"{1}\" {2}", Password, dataFolder, callMonitorPort));
      start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
      start.UseShellExecute = false;
      start.RedirectStandardInput = true;
      start.RedirectStandardOutput = true;
      box = Process.Start(start);
      // The handler is attached before BeginOutputReadLine so no line is lost; a null Data marks
      // the end of the stream and is skipped.
      box.OutputDataReceived += (sender, e) => { lock (boxOutput) if (e.Data != null) boxOutput.Add(e.Data); };
      box.BeginOutputReadLine();
      Helpers.WaitFor(() => printed("FRITZ!Box stand-in on 127.0.0.1"), "the FRITZ!Box stand-in");

      FritzBoxClient.Address = "127.0.0.1";
      FritzBoxClient.Port = callMonitorPort;
    }

    [TestFixtureTearDown]
    public void StopStandIn()
    {
      box.Kill();
      // Waiting for the exit before deleting makes sure the process no longer holds files in the
      // data folder.
      box.WaitForExit();
      Directory.Delete(dataFolder, true);
    }

    [TearDown]
    public void Disconnect()
    {
      // Stops the static call-monitor client after each test and waits, so the next StartClient
      // begins from a disconnected state.
      FritzBoxClient.StopClient();
      Helpers.WaitFor(() => !FritzBoxClient.Connected, "the disconnection");
    }

    private bool printed(string text)
    {
      // Matches anywhere in any line printed since setup, so a line left by an earlier test also
      // counts.
      lock (boxOutput)
        return boxOutput.Any(line => line.Contains(text));
    }

    private void useSettings(string password)
    {
      // SetSetting loads the stored settings, applies these values and saves them, so the plugin
      // reads the same values when it starts.
      Helpers.SetSetting(() =>
      {
        FritzBoxClient.Address = "127.0.0.1";
        FritzBoxClient.Port = callMonitorPort;
        Settings.Password = password;
        Settings.SynchronizePhoneBook = true;
        Settings.ManualContactImagePathEntry = false;
        Settings.NASShareName = "FRITZ.NAS";
      });
      // Removes the synchronized phone book so a test sees only what its own run writes.
      File.Delete(Settings.PhoneBookFilePath);
    }

    /// <summary>
    /// Saves the settings, builds a Fritz with dial port 50 for the given host, starts the
    /// call-monitor client and blocks until Fritz reports it is logged in.
    /// </summary>
    private Fritz logIn(string cacheFolder, string host = "127.0.0.1")
    {
      useSettings(Password);
      Fritz fritz = new Fritz(Password, cacheFolder, host, "50");
      // Empty handlers make sure both events have a subscriber when they are raised; they are
      // never removed.
      Fritz.LoggedInEventHandler loggedIn = () => { };
      Fritz.LoggedInEvent += loggedIn;
      Fritz.LoggedOffEventHandler loggedOff = () => { };
      Fritz.LoggedOffEvent += loggedOff;
      FritzBoxClient.StartClient();
      Helpers.WaitFor(() => fritz.LoggedIn, "the login");
      return fritz;
    }

    private static List<CallItem> calls(Fritz fritz)
    {
      // LoadCallListData returns raw CSV bytes, which CallItem.Load parses into items.
      return CallItem.Load(new MemoryStream(fritz.LoadCallListData(true)));
    }

    [Test]
    public void StartLogsInSynchronizesThePhoneBookAndLoadsTheCallsAndStopRemovesTheTempFiles()
    {
      useSettings(Password);
      // Call-list cache in the temp folder; it is deleted first so the wait below sees a file
      // written by this run.
      string cache = Path.Combine(Path.GetTempPath(), "FritzBox", "FritzBox-CallList.csv");
      File.Delete(cache);
      FritzBox plugin = new FritzBox();

      // Start works in the background, so the test polls for both files before stopping.
      plugin.Start();
      Helpers.WaitFor(() => File.Exists(Settings.PhoneBookFilePath) && File.Exists(cache), "the phone book and the call list");
      plugin.Stop();

      // The stub phone book has three contacts.
      Assert.AreEqual(3, InternalPhoneBook.loadPhoneBook(Settings.PhoneBookFilePath).Count);
      Assert.IsTrue(printed("Login accepted"));
      Assert.IsTrue(printed("GET /fon_num/foncalls_list.lua"));
      // Stop must remove the cached call list.
      Assert.IsFalse(File.Exists(cache));
    }

    [Test]
    public void StartWithAWrongPasswordFailsTheLoginAndBringsNoContacts()
    {
      useSettings("wrong");
      FritzBox plugin = new FritzBox();
      StringWriter output = new StringWriter();
      TextWriter console = Console.Out;
      // The plugin writes from another thread, so the capture writer is synchronized; the finally
      // restores the console even if the wait times out.
      Console.SetOut(TextWriter.Synchronized(output));
      try
      {
        plugin.Start();
        Helpers.WaitFor(() => output.ToString().Contains("Login to FRITZ!Box failed"), "the failed login");
        plugin.Stop();
      }
      finally
      {
        Console.SetOut(console);
      }
      // useSettings deleted the file, so its absence shows the failed login wrote no contacts.
      Assert.IsFalse(File.Exists(Settings.PhoneBookFilePath));
    }

    [Test]
    public void SynchronizationAddsUpdatesAndRemovesContacts()
    {
      Fritz fritz = logIn(dataFolder);
      PhoneBook phoneBook = new PhoneBook(fritz);
      phoneBook.LoadPhoneBookFromXMLFile();
      // The first synchronization reports a change and the second reports none, so the return
      // value tells whether the book changed.
      Assert.IsTrue(phoneBook.SynchronizePhoneBook());
      Assert.AreEqual(3, phoneBook.Count);
      Assert.IsFalse(phoneBook.SynchronizePhoneBook());

      string export = Path.Combine(dataFolder, "phonebook.xml");
      // Read and written back as ISO-8859-1, so non-ASCII characters in the export survive the
      // round trip.
      string original = File.ReadAllText(export, Encoding.GetEncoding("iso-8859-1"));
      try
      {
        string changed = original.Replace("Max Mustermann", "Max Neumann").Replace("089/998877", "089/112233");
        // Cuts out the last contact element from its opening tag to the end of its closing tag;
        // with the last opening tag at 500 and the last closing tag at 700, it removes 700 + 10 -
        // 500 = 210 characters.
        changed = changed.Remove(changed.LastIndexOf("<contact>"), changed.LastIndexOf("</contact>") + "</contact>".Length - changed.LastIndexOf("<contact>"));
        File.WriteAllText(export, changed, Encoding.GetEncoding("iso-8859-1"));

        // One synchronization picks up a rename, a changed number and a removed contact together.
        Assert.IsTrue(phoneBook.SynchronizePhoneBook());

        // Dropping one number element is also reported as a change.
        File.WriteAllText(export, changed.Replace("<number type=\"mobile\">0171 7654321</number>", string.Empty), Encoding.GetEncoding("iso-8859-1"));
        Assert.IsTrue(phoneBook.SynchronizePhoneBook());
      }
      finally
      {
        // Restores the export so later tests in this fixture see the three original contacts.
        File.WriteAllText(export, original, Encoding.GetEncoding("iso-8859-1"));
      }

      Dictionary<string, PhoneBookItem> saved = InternalPhoneBook.loadPhoneBook(Settings.PhoneBookFilePath);
      // Only the two remaining contacts are kept, with the rename, the new number and the single
      // remaining number applied.
      CollectionAssert.AreEquivalent(new[] { "12", "13" }, saved.Keys);
      Assert.AreEqual("Max Neumann", saved["12"].Name);
      Assert.AreEqual("089/112233", saved["13"].PhoneNumbers[0].Value);
      Assert.AreEqual("Erika Musterfrau", saved["13"].Name);
      Assert.AreEqual(1, saved["12"].PhoneNumbers.Length);
    }

    [Test]
    public void CallListIsLoadedFromTheBoxAndFromTheCacheWhenLoggedOff()
    {
      string cacheFolder = Helpers.NewFolder();
      try
      {
        Fritz fritz = logIn(cacheFolder);
        List<CallItem> loaded = calls(fritz);

        // Durations are DateTime values, so their minute and hour parts are checked.
        Assert.AreEqual(4, loaded.Count);
        Assert.AreEqual(1, loaded[0].type);
        Assert.AreEqual(new DateTime(2026, 12, 5, 18, 30, 0), loaded[0].TimeStamp);
        Assert.AreEqual("0301234567", loaded[0].Number);
        Assert.AreEqual(5, loaded[0].Duration.Minute);
        Assert.AreEqual(2, loaded[1].type);
        Assert.AreEqual("017112345678", loaded[1].Number);
        Assert.AreEqual(1, loaded[2].Duration.Hour);

        // After the log-off, calls reads the cache written by the load above, which is why the
        // same four calls come back.
        FritzBoxClient.StopClient();
        Helpers.WaitFor(() => !fritz.LoggedIn, "the log-off");
        List<CallItem> cached = calls(fritz);
        Assert.AreEqual(4, cached.Count);
        Assert.AreEqual("017112345678", cached[1].Number);
      }
      finally
      {
        Directory.Delete(cacheFolder, true);
      }
    }

    [Test]
    public void FailedLoginsLeaveNoSessionAndAFailedDownloadKeepsTheCachedCallList()
    {
      // a second box on 127.0.0.2 whose web interface goes away while the call monitor stays
      HttpListener web = new HttpListener();
      // A listener on a second loopback address and port 80, so the logIn host can be changed to
      // it.
      web.Prefixes.Add("http://127.0.0.2:80/");
      web.Start();
      new Thread(() =>
      {
        try
        {
          // Serves requests until Stop or Close makes GetContext throw, which ends the thread.
          while (true)
          {
            HttpListenerContext context = web.GetContext();
            string answer = "<html>no session</html>";
            // Login gives one session id without a response parameter and another with one; the
            // call-list path returns a single call, and any other path gets plain HTML.
            if (context.Request.Url.AbsolutePath == "/login_sid.lua")
              answer = "<SessionInfo><SID>" + (context.Request.QueryString["response"] == null ? "0000000000000000" : "0123456789abcdef") + "</SID><Challenge>1234abcd</Challenge></SessionInfo>";
            else if (context.Request.Url.AbsolutePath == "/fon_num/foncalls_list.lua")
              answer = "sep=;\r\nTyp;Datum;Name;Rufnummer;Nebenstelle;Eigene Rufnummer;Dauer\r\n1;05.12.26 18:30;Max;0301234567;Telefon;987654;0:05\r\n";
            byte[] data = Encoding.ASCII.GetBytes(answer);
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
          }
        }
        catch (Exception)
        {
          // stopped
        }
      }) { IsBackground = true }.Start();
      string cacheFolder = Helpers.NewFolder();
      try
      {
        // Firmware version 7 is set before the first login against the second listener.
        Settings.FritzBoxFirmwareMainVersion = 7;
        Fritz fritz = logIn(cacheFolder, "127.0.0.2");
        Assert.AreEqual(1, calls(fritz).Count);

        // the login page of an old firmware without a session id
        fritz.LogOff();
        // With version 4 set, the login against this page must leave Fritz logged off; version 7
        // is then restored for the next login.
        Settings.FritzBoxFirmwareMainVersion = 4;
        fritz.Login();
        Settings.FritzBoxFirmwareMainVersion = 7;
        Assert.IsFalse(fritz.LoggedIn);
        fritz.Login();

        // With the web listener stopped, the download gives no calls, but the cache file from the
        // earlier load still holds its number.
        web.Stop();
        Assert.AreEqual(0, calls(fritz).Count);
        StringAssert.Contains("0301234567", File.ReadAllText(Path.Combine(cacheFolder, "FritzBox-CallList.csv")));
        // A keep-alive that cannot reach the web interface must log Fritz off.
        fritz.KeepAlive();
        Assert.IsFalse(fritz.LoggedIn);
      }
      finally
      {
        web.Close();
        Directory.Delete(cacheFolder, true);
      }
    }

    [Test]
    public void DialSendsTheNumberAndTheDialPortToTheBox()
    {
      Fritz fritz = logIn(dataFolder);

      fritz.Dial("0301234567");

      Helpers.WaitFor(() => printed("Dialing 0301234567 on port 50"), "the dial request");
    }

    [Test]
    public void ContactImagesAreCopiedFromTheNasShareAndObsoleteOnesRemoved()
    {
      // The share is a local directory built from the host and the share name set in useSettings.
      string share = "/127.0.0.1/FRITZ.NAS";
      string remoteFolder = Path.Combine(share, "FRITZ", "fonpix");
      Directory.CreateDirectory(remoteFolder);
      File.WriteAllText(Path.Combine(remoteFolder, "max.jpg"), "max");
      Directory.CreateDirectory(Settings.ContactImagesFolderPath);
      string obsolete = Path.Combine(Settings.ContactImagesFolderPath, "old.jpg");
      File.WriteAllText(obsolete, "old");
      try
      {
        Fritz fritz = logIn(dataFolder);
        PhoneBook phoneBook = new PhoneBook(fritz);
        phoneBook.LoadPhoneBookFromXMLFile();
        // Contacts are synchronized first, then images are copied from the share's picture folder
        // and local images not on the share are removed.
        phoneBook.SynchronizePhoneBook();

        phoneBook.SynchronizeContactImages();

        Assert.AreEqual("max", File.ReadAllText(Path.Combine(Settings.ContactImagesFolderPath, "max.jpg")));
        Assert.IsFalse(File.Exists(obsolete));
      }
      finally
      {
        // Deletes the whole directory tree created for the share.
        Directory.Delete("/127.0.0.1", true);
        Directory.Delete(Settings.ContactImagesFolderPath, true);
      }
    }
  }
}
