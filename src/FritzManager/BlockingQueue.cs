using System.Collections;
using System.Threading;

namespace FritzManager
{
  /// <summary>
  /// A queue shared by the worker thread and the threads that enqueue; Dequeue waits until an item is there.
  /// </summary>
  public class BlockingQueue : Queue
  {
    public override void Enqueue(object obj)
    {
      lock (this)
      {
        base.Enqueue(obj);
        Monitor.Pulse(this);
      }
    }

    public override object Dequeue()
    {
      lock (this)
      {
        while (Count == 0)
          Monitor.Wait(this);
        return base.Dequeue();
      }
    }

    public override object Clone()
    {
      lock (this)
      {
        return base.Clone();
      }
    }
  }
}
