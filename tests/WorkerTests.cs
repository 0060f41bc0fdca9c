/*
 * Checks that the background worker drops a duplicate waiting task, runs a queued cleanup task
 * through the plugin, and ends its run loop after Stop.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using FritzManager;
using NUnit.Framework;

namespace FritzBox.Tests
{
  [TestFixture]
  public class WorkerTests
  {
    [Test]
    public void QueuedTaskRunsThroughThePluginAndAWaitingTaskIsNotQueuedTwice()
    {
      string tempFile = Path.Combine(Path.GetTempPath(), "FritzBox", "FritzBox-CallList.csv");
      Directory.CreateDirectory(Path.GetDirectoryName(tempFile));
      File.WriteAllText(tempFile, "cached");
      BackGroundWorker worker = new BackGroundWorker(new FritzBox());

      worker.EnqueueTask(new Task(Task.TaskAction.CleanUpTempFiles, null));
      worker.EnqueueTask(new Task(Task.TaskAction.CleanUpTempFiles, null));
      // The queue is private, so reflection reads it; one entry shows the duplicate was not added.
      Queue queue = (Queue)typeof(BackGroundWorker).GetField("queue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(worker);
      Assert.AreEqual(1, queue.Count);

      Thread thread = new Thread(worker.Run);
      thread.IsBackground = true;
      thread.Start();
      Helpers.WaitFor(() => !File.Exists(tempFile), "the temp file cleanup");
      // The queue is empty once the task has run.
      Helpers.WaitFor(() => queue.Count == 0, "the empty queue");

      worker.Stop();
      worker.EnqueueTask(new Task(Task.TaskAction.RefreshSession, null));
      // The run loop must return within ten seconds after Stop.
      Assert.IsTrue(thread.Join(10000));
    }
  }
}
