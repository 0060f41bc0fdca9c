// Stand-in for MediaPortal: the host's log, written to the console.
using System;

namespace MediaPortal.ServiceImplementations
{
  public static class Log
  {
    public static void Info(string format, params object[] args)
    {
      Write("INFO", format, args);
    }

    public static void Debug(string format, params object[] args)
    {
      Write("DEBUG", format, args);
    }

    public static void Error(string format, params object[] args)
    {
      Write("ERROR", format, args);
    }

    private static void Write(string level, string format, object[] args)
    {
      string message = args == null || args.Length == 0 ? format : string.Format(format, args);
      Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, level, message);
    }
  }
}
