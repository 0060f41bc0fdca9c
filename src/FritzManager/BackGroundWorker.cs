/*
 * Runs FritzBox plugin jobs one after another from a shared queue. Callers add Task objects with
 * EnqueueTask, and Run takes them off in a loop and calls the plugin method that matches each
 * task's action. Running starts true in the constructor, and Stop clears the flag that Run checks
 * before taking each task.
 */
using FritzBox;
using MediaPortal.ServiceImplementations;
using System;
using System.Collections;

namespace FritzManager
{
  public class BackGroundWorker
  {
    private FritzBox.FritzBox plugin;
    /// <summary>
    /// Shared by EnqueueTask, which adds to it, and Run, which takes from it.
    /// </summary>
    private BlockingQueue queue = new BlockingQueue();
    public bool Running { get; private set; }
    private static Logger Log = LoggerFactory.getLogger("BackGroundWorker");

    public BackGroundWorker(FritzBox.FritzBox plugin)
    {
      this.plugin = plugin;
      this.Running = true;
    }

    public void EnqueueTask(Task _task)
    {
      try
      {
        // Scans a copy made by Clone rather than the live queue, which Run may be taking tasks
        // from at the same time.
        Queue queue = (Queue) this.queue.Clone();
        foreach (Task task in queue)
        {
          // A task is dropped if one with the same action is already waiting, so two RefreshView
          // requests queued before Run reaches them become one; tasks already taken off the queue
          // do not count.
          if (task.action == _task.action)
            return;
        }
        this.queue.Enqueue(_task);
      }
      catch (Exception ex)
      {
        // On failure the task is not queued and only the error is logged.
        Log.Error("Task {0} couldn't be queued. Error: {1}", _task.action, ex.Message);
      }
    }

    public void Run()
    {
      Log.Debug("Starting");
      while (Running)
      {
        // Each task runs to completion on this thread before the next one is taken, so work
        // happens one task at a time in queue order.
        Task task = (Task) this.queue.Dequeue();
        // With no default case, an action not listed here is dequeued and ignored.
        switch (task.action)
        {
          case FritzBox.Task.TaskAction.LoadCallListItems:
            Log.Debug("Running call list load task");
            this.plugin.LoadCallListData();
            break;
          case FritzBox.Task.TaskAction.SynchronizePhoneBook:
            Log.Debug("Running phone book synchronization task");
            this.plugin.SynchronizePhoneBook();
            break;
          case FritzBox.Task.TaskAction.LoadVoiceBoxItems:
            Log.Debug("Running voice box load task");
            this.plugin.LoadVoiceBoxItems();
            break;
          case FritzBox.Task.TaskAction.UpdateGUIProperties:
            Log.Debug("Running GUI properties update task");
            this.plugin.UpdateGUIProperties();
            break;
          case FritzBox.Task.TaskAction.SynchronizeContactImages:
            Log.Debug("Running contact images synchronization task");
            this.plugin.SynchronizeContactImages();
            break;
          case FritzBox.Task.TaskAction.CleanUpTempFiles:
            Log.Debug("Running temp file cleanup task");
            this.plugin.CleanupTempFiles();
            break;
          case FritzBox.Task.TaskAction.RefreshView:
            Log.Debug("Running refresh view task");
            // The mode is read when the task runs, not when it was queued.
            this.plugin.RefreshView(FritzBox.Settings.CurrentMode);
            break;
        }
      }
    }

    public void Stop()
    {
      Log.Debug("Stopping");
      // Only clears the flag, so Run ends at its next loop check.
      this.Running = false;
    }
  }
}
