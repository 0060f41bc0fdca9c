using FritzBox;
using MediaPortal.ServiceImplementations;
using System;

namespace FritzBox
{
  public class CallAction
  {
    public CallAction()
    {
      this.Time = DateTime.MinValue;
      this.Caller = new Caller();
      this.MSN = string.Empty;
      this.Extension = string.Empty;
    }

    public CallAction.CallType Type { get; set; }

    public DateTime Time { get; set; }

    public Caller Caller { get; set; }

    public string MSN { get; set; }

    public string Extension { get; set; }

    public string ConnectionID { get; set; }

    public void WriteToLog()
    {
      Log.Info("Call action:");
      Log.Info("   Call type: {0}", (object) this.Type.ToString());
      Log.Info("   Date: {0}", (object) this.Time.ToShortDateString());
      Log.Info("   Time: {0}", (object) this.Time.ToLongTimeString());
      if (Settings.ExtensiveLogging && (this.Type == CallAction.CallType.Incoming || this.Type == CallAction.CallType.Outgoing))
        Log.Info("   Caller: {0}", (object) this.Caller.PhoneNumber);
      if (Settings.ExtensiveLogging && (this.Type == CallAction.CallType.Incoming || this.Type == CallAction.CallType.Outgoing))
        Log.Info("   MSN: {0}", (object) this.MSN);
      if (this.Type == CallAction.CallType.Outgoing || this.Type == CallAction.CallType.ConnectionStarted)
        Log.Info("   Extension: {0}", (object) this.Extension.ToString());
      if (!Settings.ExtensiveLogging)
        return;
      Log.Info("   Connection ID: {0}", (object) this.ConnectionID);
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
