/*
 * Holds one telephone call event: its kind, timestamp, caller, MSN, extension and connection ID,
 * and writes it to the MediaPortal log.
 */
using MediaPortal.ServiceImplementations;
using System;

namespace FritzBox
{
  public class CallAction
  {
    /// <summary>
    /// Starts with a non-null Caller and empty MSN and Extension, so WriteToLog can read them;
    /// ConnectionID stays null and Type is Incoming, the first enum member.
    /// </summary>
    public CallAction()
    {
      this.Time = DateTime.MinValue;
      this.Caller = new Caller();
      this.MSN = string.Empty;
      this.Extension = string.Empty;
    }

    public CallType Type { get; set; }

    public DateTime Time { get; set; }

    public Caller Caller { get; set; }

    public string MSN { get; set; }

    public string Extension { get; set; }

    public string ConnectionID { get; set; }

    public void WriteToLog()
    {
      Log.Info("Call action:");
      Log.Info("   Call type: {0}", this.Type.ToString());
      Log.Info("   Date: {0}", this.Time.ToShortDateString());
      Log.Info("   Time: {0}", this.Time.ToLongTimeString());
      // Caller number and MSN are logged only with extensive logging on and only for Incoming or
      // Outgoing, so a ConnectionClosed action never shows them.
      if (Settings.ExtensiveLogging && (this.Type == CallType.Incoming || this.Type == CallType.Outgoing))
        Log.Info("   Caller: {0}", this.Caller.PhoneNumber);
      if (Settings.ExtensiveLogging && (this.Type == CallType.Incoming || this.Type == CallType.Outgoing))
        Log.Info("   MSN: {0}", this.MSN);
      // Extension is logged whatever the logging setting, but only for Outgoing and
      // ConnectionStarted.
      if (this.Type == CallType.Outgoing || this.Type == CallType.ConnectionStarted)
        Log.Info("   Extension: {0}", this.Extension);
      if (!Settings.ExtensiveLogging)
        return;
      Log.Info("   Connection ID: {0}", this.ConnectionID);
    }

    public enum CallType
    {
      Incoming,
      Outgoing,
      ConnectionStarted,
      ConnectionClosed,
    }
  }
}
