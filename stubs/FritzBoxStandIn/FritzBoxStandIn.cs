// Stand-in for a FRITZ!Box (a device these machines lack), bound to 127.0.0.1 only:
// the web requests that the plug-in's Fritz class sends (port 80) and the call monitor (port 1012).
// Each line typed on the standard input goes to every client of the call monitor.
//
// usage: FritzBoxStandIn.exe PASSWORD DATAFOLDER [CALLMONITORPORT [FIRMWARE]]
//   DATAFOLDER holds phonebook.xml (the phone book export) and calllist.csv (the call list);
//   FIRMWARE is MM.SS, e.g. 07.29 (from 05.50 on login_sid.lua and foncalls_list.lua are used).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace FritzBoxStandIn
{
  public static class Program
  {
    private const string ZeroSid = "0000000000000000";

    private static string password;
    private static string dataFolder;
    private static string firmware = "07.29";
    private static string challenge = newHex(8);
    private static readonly HashSet<string> sessions = new HashSet<string>();
    private static readonly List<TcpClient> callMonitorClients = new List<TcpClient>();

    public static int Main(string[] args)
    {
      if (args.Length < 2)
      {
        Console.Error.WriteLine("usage: FritzBoxStandIn.exe PASSWORD DATAFOLDER [CALLMONITORPORT [FIRMWARE]]");
        return 2;
      }
      password = args[0];
      dataFolder = args[1];
      int callMonitorPort = args.Length > 2 ? int.Parse(args[2]) : 1012;
      if (args.Length > 3)
        firmware = args[3];

      HttpListener http = new HttpListener();
      http.Prefixes.Add("http://127.0.0.1:80/");
      http.Start();
      TcpListener callMonitor = new TcpListener(IPAddress.Loopback, callMonitorPort);
      callMonitor.Start();
      Console.WriteLine("FRITZ!Box stand-in on 127.0.0.1: web interface on port 80, call monitor on port {0}, firmware {1}", callMonitorPort, firmware);

      new Thread(() => acceptCallMonitorClients(callMonitor)) { IsBackground = true }.Start();
      new Thread(readCallMonitorLines) { IsBackground = true }.Start();

      while (true)
      {
        HttpListenerContext context = http.GetContext();
        try
        {
          answer(context);
        }
        catch (Exception ex)
        {
          Console.WriteLine("Request {0} failed: {1}", context.Request.RawUrl, ex.Message);
          context.Response.StatusCode = 500;
        }
        context.Response.Close();
      }
    }

    private static void answer(HttpListenerContext context)
    {
      HttpListenerRequest request = context.Request;
      string body = new StreamReader(request.InputStream, Encoding.ASCII).ReadToEnd();
      Console.WriteLine("{0} {1}", request.HttpMethod, request.RawUrl);

      switch (request.Url.AbsolutePath)
      {
        case "/jason_boxinfo.xml":
          send(context, "text/xml", Encoding.UTF8,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><j:BoxInfo xmlns:j=\"http://jason.avm.de/updatecheck/\">" +
            "<j:Name>FRITZ!Box stand-in</j:Name><j:Version>84." + firmware + "</j:Version></j:BoxInfo>");
          break;

        case "/login_sid.lua":
          string sid = ZeroSid;
          if (request.QueryString["response"] != null)
            sid = login(request.QueryString["response"]);
          send(context, "text/xml", Encoding.UTF8,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><SessionInfo><SID>" + sid + "</SID><Challenge>" + challenge +
            "</Challenge><BlockTime>0</BlockTime><Rights></Rights></SessionInfo>");
          break;

        case "/cgi-bin/webcm":
          webcm(context, request.HttpMethod == "POST" ? HttpUtility.ParseQueryString(body) : request.QueryString);
          break;

        case "/cgi-bin/firmwarecfg":
          Match sidField = Regex.Match(body, "name=\"sid\"\r\n\r\n([0-9a-f]+)\r\n");
          if (sidField.Success && isValid(sidField.Groups[1].Value))
            send(context, "text/xml", Encoding.GetEncoding("iso-8859-1"), readData("phonebook.xml", "iso-8859-1"));
          else
            send(context, "text/html", Encoding.UTF8, "<!DOCTYPE html><html><body>Login required</body></html>");
          break;

        case "/fon_num/foncalls_list.lua":
          if (isValid(request.QueryString["sid"]))
            send(context, "text/csv", Encoding.GetEncoding(1252), "sep=;\r\n" + readData("calllist.csv", "windows-1252"));
          else
            context.Response.StatusCode = 403;
          break;

        default:
          context.Response.StatusCode = 404;
          break;
      }
    }

    private static void webcm(HttpListenerContext context, System.Collections.Specialized.NameValueCollection form)
    {
      if (form["login:command/response"] != null)
      {
        send(context, "text/html", Encoding.UTF8,
          "<html><body><form><input type=\"hidden\" name=\"sid\" value=\"" + login(form["login:command/response"]) + "\"></form></body></html>");
      }
      else if (!isValid(form["sid"]))
      {
        context.Response.StatusCode = 403;
      }
      else if (form["telcfg:command/Dial"] != null)
      {
        Console.WriteLine("Dialing {0} on port {1}", form["telcfg:command/Dial"], form["telcfg:settings/DialPort"]);
        send(context, "text/html", Encoding.UTF8, "<html><body>Dialing</body></html>");
      }
      else if ((form["getpage"] ?? string.Empty).EndsWith("Anrufliste.csv"))
      {
        send(context, "text/csv", Encoding.GetEncoding(1252), "sep=;\r\nAnrufliste\r\n" + readData("calllist.csv", "windows-1252"));
      }
      else
      {
        send(context, "text/html", Encoding.UTF8, "<html><body>FRITZ!Box</body></html>");
      }
    }

    /// <summary>
    /// Checks the response "challenge-md5(UTF-16LE(challenge-password))" and gives a new session id, or the zero one.
    /// </summary>
    private static string login(string response)
    {
      string expected;
      using (MD5 md5 = MD5.Create())
      {
        byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(challenge + "-" + password));
        expected = challenge + "-" + BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
      }
      challenge = newHex(8);
      if (response != expected)
      {
        Console.WriteLine("Login refused");
        return ZeroSid;
      }
      string sid = newHex(16);
      // Session ids are kept until the program ends, whereas a FRITZ!Box drops a session after a
      // while without use.
      lock (sessions)
        sessions.Add(sid);
      Console.WriteLine("Login accepted, session {0}", sid);
      return sid;
    }

    private static bool isValid(string sid)
    {
      lock (sessions)
        return sid != null && sessions.Contains(sid);
    }

    private static string readData(string fileName, string encoding)
    {
      return File.ReadAllText(Path.Combine(dataFolder, fileName), Encoding.GetEncoding(encoding));
    }

    private static void send(HttpListenerContext context, string contentType, Encoding encoding, string text)
    {
      byte[] data = encoding.GetBytes(text);
      context.Response.ContentType = contentType + "; charset=" + encoding.WebName;
      context.Response.ContentLength64 = data.Length;
      context.Response.OutputStream.Write(data, 0, data.Length);
    }

    private static string newHex(int length)
    {
      byte[] bytes = new byte[length / 2];
      using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        random.GetBytes(bytes);
      return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLower();
    }

    private static void acceptCallMonitorClients(TcpListener callMonitor)
    {
      while (true)
      {
        TcpClient client = callMonitor.AcceptTcpClient();
        lock (callMonitorClients)
          callMonitorClients.Add(client);
        Console.WriteLine("Call monitor client connected");
      }
    }

    private static void readCallMonitorLines()
    {
      string line;
      while ((line = Console.ReadLine()) != null)
      {
        byte[] data = Encoding.ASCII.GetBytes(line + "\r\n");
        lock (callMonitorClients)
        {
          foreach (TcpClient client in callMonitorClients.ToArray())
          {
            try
            {
              client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception)
            {
              callMonitorClients.Remove(client);
            }
          }
        }
        Console.WriteLine("Call monitor: {0}", line);
      }
    }
  }
}
