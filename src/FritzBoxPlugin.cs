/*
 * Runs the plug-in inside the host. Start loads the settings and the phone book, then starts a
 * worker thread, a timer and the call monitor client. Stop tears these down and saves the phone
 * book. The timer and the login handler mostly queue Task actions for the worker, which is given
 * this plug-in. The methods in the worker tasks region replace callItems or voiceBoxItems as whole
 * lists, then queue a property update and a view refresh, which rebuild the GUI list from the
 * current lists and the phone book.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using FritzManager;
using MediaPortal.GUI.Library;

namespace FritzBox
{
    /// <summary>
    /// The plug-in the host starts: call monitor, FRITZ!Box login, phone book, call list and voice box.
    /// </summary>
    public class FritzBox : IPlugin, ISetupForm
    {
        private static readonly Logger Log = LoggerFactory.getLogger("FritzBox");

        /// <summary>
        /// Handed to Fritz as its file folder; Start creates it and CleanupTempFiles empties it on
        /// Stop.
        /// </summary>
        private readonly string tempFolderPath = Path.Combine(Path.GetTempPath(), "FritzBox");
        private readonly GUIListControl facadeView = new GUIListControl();

        private Fritz fritz;
        private PhoneBook phoneBook;
        private BackGroundWorker worker;
        private Thread workerThread;
        private Timer timer;

        private List<CallItem> callItems = new List<CallItem>();
        private List<VoiceBoxItem> voiceBoxItems = new List<VoiceBoxItem>();

        #region host entry points

        public void Start()
        {
            Log.Info("Starting");
            // Must come first: it sets FritzBoxClient.Address, which the Fritz instance takes, and
            // the password, dial port and interval used below.
            Settings.Load();
            Directory.CreateDirectory(tempFolderPath);

            fritz = new Fritz(Settings.Password, tempFolderPath, FritzBoxClient.Address, Settings.DialPort);
            phoneBook = new PhoneBook(fritz);
            phoneBook.LoadPhoneBookFromXMLFile();

            worker = new BackGroundWorker(this);
            workerThread = new Thread(worker.Run);
            // A background thread cannot keep the host alive if Stop is never called.
            workerThread.IsBackground = true;
            workerThread.Name = "FritzBox worker";
            workerThread.Start();

            // These events are static, so Stop must remove the handlers or a stopped plug-in would
            // keep reacting to logins.
            Fritz.LoggedInEvent += OnLoggedIn;
            Fritz.LoggedOffEvent += OnLoggedOff;

            enqueue(Task.TaskAction.RefreshView);
            // Due time and period are both the interval in milliseconds: 120 s gives 120000, so
            // the first refresh comes one interval after Start; an interval of 0 fires once at
            // once and never again.
            timer = new Timer(OnTimer, null, Settings.UpdateInterval * 1000, Settings.UpdateInterval * 1000);

            FritzBoxClient.StartClient();
        }

        public void Stop()
        {
            Log.Info("Stopping");
            // The timer goes first so it cannot queue new work while the worker is being stopped.
            timer.Dispose();
            FritzBoxClient.StopClient();
            Fritz.LoggedInEvent -= OnLoggedIn;
            Fritz.LoggedOffEvent -= OnLoggedOff;

            // the worker ends after its current task; a task it ignores wakes it when it waits
            worker.Stop();
            enqueue(Task.TaskAction.RefreshSession);
            // Waits at most 10 s; after that, temp files and the phone book are handled even if
            // the worker is still running.
            workerThread.Join(10000);

            CleanupTempFiles();
            phoneBook.SavePhoneBookToXMLFile();
        }

        public void ShowPlugin()
        {
            using (FritzBoxConfig config = new FritzBoxConfig())
                config.ShowDialog();
        }

        #endregion

        #region worker tasks

        public void LoadCallListData()
        {
            // The call list arrives as bytes, which CallItem.Load reads from memory; the new list
            // replaces the old one in one assignment.
            callItems = CallItem.Load(new MemoryStream(fritz.LoadCallListData(true)));
            Log.Info("Loaded {0} calls", callItems.Count);
            enqueueGUIUpdate();
        }

        public void SynchronizePhoneBook()
        {
            // Contact images are only fetched when the sync returns true and the image path is not
            // entered by hand.
            if (phoneBook.SynchronizePhoneBook() && !Settings.ManualContactImagePathEntry)
                enqueue(Task.TaskAction.SynchronizeContactImages);
            enqueueGUIUpdate();
        }

        public void LoadVoiceBoxItems()
        {
            List<VoiceBoxItem> items = VBReader.loadVoiceBoxDir(Settings.VBPath);
            // Sorted before it is stored, so the view never sees the unsorted list.
            items.Sort(VoiceBoxItem.CompareByDate);
            voiceBoxItems = items;
            enqueueGUIUpdate();
        }

        public void SynchronizeContactImages()
        {
            phoneBook.SynchronizeContactImages();
            enqueueGUIUpdate();
        }

        public void UpdateGUIProperties()
        {
            GUIPropertyManager.SetProperty("#FritzBox.Name", Settings.FritzBoxName);
            GUIPropertyManager.SetProperty("#FritzBox.Calls", callItems.Count.ToString());
            GUIPropertyManager.SetProperty("#FritzBox.VoiceMessages", voiceBoxItems.Count.ToString());
            GUIPropertyManager.SetProperty("#FritzBox.Contacts", phoneBook.Count.ToString());
        }

        public void RefreshView(GUIMode mode)
        {
            facadeView.Clear();
            switch (mode)
            {
                case GUIMode.CallList:
                    foreach (CallItem call in callItems)
                    {
                        Caller caller = phoneBook.FindContactEntries(call.Number);
                        // The name falls back from the phone book match to the list's own name to
                        // the number, so an unknown caller with an empty name shows as its number.
                        string name = caller.MatchedPhoneBookEntryNames ?? (string.IsNullOrEmpty(call.Name) ? call.Number : call.Name);
                        addRow(name, call.TimeStamp.ToString("g") + "  " + call.Duration.ToString("H:mm"), phoneBook.GetCallerImagePath(caller));
                    }
                    break;
                case GUIMode.VoiceBox:
                    foreach (VoiceBoxItem message in voiceBoxItems)
                    {
                        Caller caller = phoneBook.FindContactEntries(message.callerId);
                        // An unmatched caller shows its caller ID.
                        addRow(caller.MatchedPhoneBookEntryNames ?? message.callerId, message.time.ToString("g") + "  " + message.lenInSec + " s", phoneBook.GetCallerImagePath(caller));
                    }
                    break;
                case GUIMode.PhoneBook:
                    foreach (PhoneBookItem contact in phoneBook.Items.Values)
                        addRow(contact.Name, string.Empty, phoneBook.GetContactImagePath(contact));
                    break;
            }
        }

        public void CleanupTempFiles()
        {
            // Only files are deleted, one at a time; a file that cannot be deleted is logged and
            // the rest are still tried.
            foreach (string file in Directory.GetFiles(tempFolderPath))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Log.Error("Could not delete temp file {0}: {1}", file, ex.Message);
                }
            }
        }

        #endregion

        #region helper

        private void OnLoggedIn()
        {
            // Only queues work, with the phone book sync first when it is enabled.
            if (Settings.SynchronizePhoneBook)
                enqueue(Task.TaskAction.SynchronizePhoneBook);
            enqueue(Task.TaskAction.LoadCallListItems);
            enqueue(Task.TaskAction.LoadVoiceBoxItems);
        }

        private void OnLoggedOff()
        {
            Log.Info("Logged off from FRITZ!Box");
        }

        private void OnTimer(object state)
        {
            // KeepAlive runs on the timer's thread itself; only the list loads go to the worker.
            fritz.KeepAlive();
            enqueue(Task.TaskAction.LoadCallListItems);
            enqueue(Task.TaskAction.LoadVoiceBoxItems);
        }

        private void enqueueGUIUpdate()
        {
            // Properties first, then the list, both queued behind the data task that called this.
            enqueue(Task.TaskAction.UpdateGUIProperties);
            enqueue(Task.TaskAction.RefreshView);
        }

        private void enqueue(Task.TaskAction action)
        {
            worker.EnqueueTask(new Task(action, null));
        }

        private void addRow(string label, string label2, string iconImage)
        {
            GUIListItem item = new GUIListItem();
            item.Label = label;
            item.Label2 = label2;
            item.IconImage = iconImage;
            facadeView.Add(item);
        }

        #endregion
    }
}
