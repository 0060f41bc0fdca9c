/*
 * Connects to the FRITZ!Box call monitor port and turns each text line it sends into a call
 * action, on a background thread that StartClient starts and that ends when the box or StopClient
 * closes the socket. The thread keeps its open TcpClient in the shared client field, guarded by
 * sync, so Connected and StopClient can see it; the thread clears the field itself when the
 * connection ends. Every status message goes through report, which writes the log and raises
 * LogEvent. raise calls the subscribers of each event one by one, so a throwing handler is only
 * logged. TestConnection opens a separate short connection and leaves the running one alone.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace FritzBox
{
    /// <summary>
    /// Client of the FRITZ!Box call monitor (TCP, one line per call event).
    /// </summary>
    public static class FritzBoxClient
    {
        private static readonly FritzManager.Logger Log = FritzManager.LoggerFactory.getLogger("FritzBoxClient");

        public enum LogLevel
        {
            Info,
            Error
        }

        /// <summary>
        /// Raised by report on the thread that called it: the reader thread for monitor lines and
        /// connection messages, the caller's thread for TestConnection.
        /// </summary>
        public delegate void LogEventHandler(LogLevel logLevel, string logMessage);
        public static event LogEventHandler LogEvent;

        public delegate void ConnectedEventHandler();
        /// <summary>
        /// Raised on the reader thread after the socket is stored in client, so Connected is
        /// already true inside a handler.
        /// </summary>
        public static event ConnectedEventHandler ConnectedEvent;

        public delegate void DisconnectedEventHandler();
        /// <summary>
        /// Raised on the reader thread after the socket is closed, whether the box or StopClient
        /// ended the connection; a connect that failed raises neither this nor ConnectedEvent.
        /// </summary>
        public static event DisconnectedEventHandler DisconnectedEvent;

        /// <summary>
        /// Guards client, which the reader thread sets and clears while StopClient and Connected
        /// read it from other threads.
        /// </summary>
        private static readonly object sync = new object();
        private static TcpClient client;

        /// <summary>
        /// These are the values until Address and Port are set; Settings.Load sets both, as the
        /// dialog tests show.
        /// </summary>
        static FritzBoxClient()
        {
            Address = "fritz.box";
            Port = 1012;
        }

        public static string Address { get; set; }

        public static int Port { get; set; }

        public static bool Connected
        {
            // True from when run stores the socket until run or StopClient clears it; it does not
            // show whether the box still answers.
            get { lock (sync) return client != null; }
        }

        /// <summary>
        /// Opens and closes a connection to the call monitor and reports the outcome.
        /// </summary>
        public static bool TestConnection()
        {
            try
            {
                // Disposing closes the test socket at once; a successful Connect is the whole test
                // and nothing is read.
                using (TcpClient testClient = new TcpClient())
                {
                    testClient.Connect(Address, Port);
                }
                report(LogLevel.Info, "Connection to " + Address + ":" + Port + " established successfully");
                return true;
            }
            catch (Exception ex)
            {
                report(LogLevel.Error, "Connection to " + Address + ":" + Port + " failed: " + ex.Message);
                return false;
            }
        }

        public static void StartClient()
        {
            // Each call starts another thread with its own connection, and client then holds
            // whichever one connected last.
            Thread thread = new Thread(run);
            thread.IsBackground = true;
            thread.Name = "FritzBoxClient";
            thread.Start();
        }

        public static void StopClient()
        {
            lock (sync)
            {
                // With no socket stored (never connected, already ended, or Connect still pending)
                // nothing happens, so a connect in progress still completes afterwards.
                if (client != null)
                {
                    Log.Debug("Closing the connection to the call monitor");
                    try
                    {
                        // Shutting down both directions makes the blocked ReadLine in run return
                        // or throw, which ends the reader loop.
                        client.Client.Shutdown(SocketShutdown.Both);
                    }
                    catch (SocketException)
                    {
                        // already closed by the FRITZ!Box
                    }
                    client.Close();
                    client = null;
                }
            }
        }

        private static void run()
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                // A failed connect is reported once and the thread ends; there is no retry.
                tcpClient.Connect(Address, Port);
            }
            catch (Exception ex)
            {
                report(LogLevel.Error, "Connection to the call monitor at " + Address + ":" + Port + " failed: " + ex.Message);
                tcpClient.Close();
                return;
            }

            // The socket is published only after Connect succeeded, so Connected never counts a
            // pending attempt.
            lock (sync)
            {
                client = tcpClient;
            }
            report(LogLevel.Info, "Connected to the call monitor at " + Address + ":" + Port);
            raise(ConnectedEvent);

            try
            {
                StreamReader reader = new StreamReader(tcpClient.GetStream());
                string line;
                // ReadLine gives null when the box closes the connection; when StopClient closes
                // the socket it may throw instead, which the catch turns into a debug message.
                while ((line = reader.ReadLine()) != null)
                {
                    // A line that parse rejects still goes to the log and LogEvent as raw text
                    // below.
                    CallAction callAction = parse(line);
                    if (callAction != null)
                        callAction.WriteToLog();
                    report(LogLevel.Info, line);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("Call monitor connection ended: {0}", ex.Message);
            }

            lock (sync)
            {
                // Only clears the field if it still holds this connection, so a newer connection
                // is not lost.
                if (client == tcpClient)
                    client = null;
            }
            tcpClient.Close();
            report(LogLevel.Info, "Disconnected from the call monitor");
            raise(DisconnectedEvent);
        }

        /// <summary>
        /// Makes a call action of one call monitor line, e.g. "24.12.26 18:30:00;RING;0;0301234567;987654;SIP0;".
        /// </summary>
        private static CallAction parse(string line)
        {
            // The example line splits into seven fields: time, RING, connection ID 0, caller
            // 0301234567, MSN 987654, SIP0 and an empty field after the trailing semicolon.
            string[] fields = line.Split(';');
            try
            {
                CallAction callAction = new CallAction();
                // Time and connection ID are read before the event type, so any line whose first
                // field is not a time in this format throws here and is reported as unreadable.
                callAction.Time = DateTime.ParseExact(fields[0], "dd.MM.yy HH:mm:ss", CultureInfo.InvariantCulture);
                callAction.ConnectionID = fields[2];
                // Field positions differ by event: RING has the caller in field 3, CALL the
                // extension in 3 and the called number in 5, CONNECT the extension in 3 and the
                // number in 4; a line too short for its event throws and is caught below.
                switch (fields[1])
                {
                    case "RING":
                        callAction.Type = CallAction.CallType.Incoming;
                        callAction.Caller = new Caller(fields[3]);
                        callAction.MSN = fields[4];
                        break;
                    case "CALL":
                        callAction.Type = CallAction.CallType.Outgoing;
                        callAction.Extension = fields[3];
                        callAction.MSN = fields[4];
                        callAction.Caller = new Caller(fields[5]);
                        break;
                    case "CONNECT":
                        callAction.Type = CallAction.CallType.ConnectionStarted;
                        callAction.Extension = fields[3];
                        callAction.Caller = new Caller(fields[4]);
                        break;
                    case "DISCONNECT":
                        callAction.Type = CallAction.CallType.ConnectionClosed;
                        break;
                    default:
                        // run still reports the raw line after this returns null.
                        Log.Error("Unknown call monitor event: {0}", line);
                        return null;
                }
                return callAction;
            }
            catch (Exception ex)
            {
                Log.Error("Call monitor line \"{0}\" could not be read: {1}", line, ex.Message);
                return null;
            }
        }

        private static void report(LogLevel logLevel, string message)
        {
            if (logLevel == LogLevel.Error)
                Log.Error(message);
            else
                Log.Info(message);
            // The message is logged before any handler runs.
            raise(LogEvent, logLevel, message);
        }

        /// <summary>
        /// Calls each subscriber; a failing subscriber does not stop the others or the client.
        /// </summary>
        private static void raise(Delegate handlers, params object[] args)
        {
            // The caller passes the event's value at the time of the call, so handlers added or
            // removed during the loop do not change this round.
            if (handlers == null)
                return;
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    // args must match the delegate's parameters: none for the connect events,
                    // level and message for LogEvent.
                    handler.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    // DynamicInvoke wraps a handler's exception in a TargetInvocationException, so
                    // the inner exception holds the handler's own message.
                    Log.Error("Event handler failed: {0}", (ex.InnerException ?? ex).Message);
                }
            }
        }
    }
}
