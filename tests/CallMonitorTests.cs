/*
 * Tests the call monitor client against a local TcpListener that plays the FRITZ!Box. Each test
 * gets a fresh listener on a free loopback port and points FritzBoxClient's static Address and
 * Port at it; TearDown stops the listener. The first test checks TestConnection's result and its
 * LogEvent messages. The second sends call monitor lines over a real connection and reads the
 * resulting call actions from captured console output.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace FritzBox.Tests
{
  [TestFixture]
  public class CallMonitorTests
  {
    private TcpListener listener;

    [SetUp]
    public void StartListener()
    {
      // Port 0 lets the system pick a free port, which is read back below.
      listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      FritzBoxClient.Address = "127.0.0.1";
      FritzBoxClient.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    [TearDown]
    public void StopListener()
    {
      listener.Stop();
    }

    [Test]
    public void ConnectionTestReportsSuccessAndFailure()
    {
      List<string> log = new List<string>();
      FritzBoxClient.LogEventHandler handler = (level, message) => log.Add(level + ": " + message);
      FritzBoxClient.LogEvent += handler;
      try
      {
        // Connect succeeds without AcceptTcpClient because the listener's backlog takes the
        // connection.
        Assert.IsTrue(FritzBoxClient.TestConnection());
        listener.Stop();
        // With the listener stopped the connect is refused, and TestConnection returns false
        // instead of throwing.
        Assert.IsFalse(FritzBoxClient.TestConnection());
      }
      finally
      {
        FritzBoxClient.LogEvent -= handler;
      }
      // Exactly one LogEvent for each TestConnection call.
      Assert.AreEqual(2, log.Count);
      StringAssert.StartsWith("Info: Connection to 127.0.0.1:" + FritzBoxClient.Port + " established", log[0]);
      StringAssert.StartsWith("Error: Connection to 127.0.0.1:" + FritzBoxClient.Port + " failed", log[1]);
    }

    [Test]
    public void CallMonitorLinesBecomeCallActionsAndTheBoxClosingDisconnects()
    {
      // Switched on for this test and reset in the finally block.
      Settings.ExtensiveLogging = true;
      ManualResetEvent connected = new ManualResetEvent(false);
      ManualResetEvent disconnected = new ManualResetEvent(false);
      FritzBoxClient.ConnectedEventHandler onConnected = () => connected.Set();
      FritzBoxClient.DisconnectedEventHandler onDisconnected = () => disconnected.Set();
      FritzBoxClient.ConnectedEvent += onConnected;
      FritzBoxClient.DisconnectedEvent += onDisconnected;
      StringWriter output = new StringWriter();
      TextWriter console = System.Console.Out;
      // The reader thread writes to the console while the test reads it, so the capture writer is
      // synchronized.
      System.Console.SetOut(TextWriter.Synchronized(output));
      try
      {
        FritzBoxClient.StartClient();
        // Blocks until the client thread connects; ConnectedEvent follows once run has stored the
        // socket.
        using (TcpClient box = listener.AcceptTcpClient())
        {
          Assert.IsTrue(connected.WaitOne(10000));
          Assert.IsTrue(FritzBoxClient.Connected);
          // The first line has no time field and must give "could not be read"; the others cover
          // each event type once.
          byte[] lines = Encoding.ASCII.GetBytes(
            "not a call monitor line\r\n" +
            "10.12.26 18:30:00;RING;0;0301234567;987654;SIP0;\r\n" +
            "10.12.26 18:31:00;CALL;1;10;987654;0899876543;SIP0;\r\n" +
            "10.12.26 18:31:05;CONNECT;1;11;0899876543;\r\n" +
            "10.12.26 18:35:00;DISCONNECT;1;235;\r\n");
          box.GetStream().Write(lines, 0, lines.Length);
          // Waits until the last line is handled; disposing box then closes the connection,
          // ReadLine gets null and the client disconnects.
          Helpers.WaitFor(() => output.ToString().Contains("Call type: ConnectionClosed"), "the last call action");
        }
        Assert.IsTrue(disconnected.WaitOne(10000));
        Assert.IsFalse(FritzBoxClient.Connected);
      }
      finally
      {
        System.Console.SetOut(console);
        FritzBoxClient.ConnectedEvent -= onConnected;
        FritzBoxClient.DisconnectedEvent -= onDisconnected;
        Settings.ExtensiveLogging = false;
      }

      string log = output.ToString();
      int position = 0;
      // Each text is searched from where the previous one was found, so they must appear in this
      // order; the second "MSN: 987654" is thus matched in the outgoing call.
      foreach (string expected in new[] {
        "could not be read",
        "Call type: Incoming", "Time: 18:30:00", "Caller: 0301234567", "MSN: 987654", "Connection ID: 0",
        "Call type: Outgoing", "Caller: 0899876543", "MSN: 987654", "Extension: 10",
        "Call type: ConnectionStarted", "Extension: 11",
        "Call type: ConnectionClosed", "Connection ID: 1" })
      {
        int found = log.IndexOf(expected, position);
        Assert.That(found, Is.GreaterThanOrEqualTo(0), expected + " in\n" + log);
        position = found;
      }
    }
  }
}
