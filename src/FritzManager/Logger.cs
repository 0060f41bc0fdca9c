/*
 * Wraps the host's MediaPortal log so every message starts with "FritzBox <name>: "; getLogger
 * builds a new Logger on each call.
 */
namespace FritzManager
{
  public class Logger
  {
    private readonly string name;

    public Logger(string name)
    {
      this.name = name;
    }

    public void Debug(string format, params object[] args)
    {
      MediaPortal.ServiceImplementations.Log.Debug(Format(format, args));
    }

    public void Info(string format, params object[] args)
    {
      MediaPortal.ServiceImplementations.Log.Info(Format(format, args));
    }

    public void Error(string format, params object[] args)
    {
      MediaPortal.ServiceImplementations.Log.Error(Format(format, args));
    }

    private string Format(string format, object[] args)
    {
      // The format is passed through string.Format only when arguments are given, so braces in a
      // plain message cannot make it throw; for example, name "Sync", format "{0} rows" and
      // argument 3 give "FritzBox Sync: 3 rows".
      return "FritzBox " + name + ": " + (args == null || args.Length == 0 ? format : string.Format(format, args));
    }
  }

  public static class LoggerFactory
  {
    public static Logger getLogger(string name)
    {
      return new Logger(name);
    }
  }
}
