/*
 * Connects to a router's web interface to log in, keep the session alive, place calls, export the
 * phone book and fetch the call list. The route into it is the static connect and disconnect
 * events of the client class: on connect the firmware version is read and then a login is tried,
 * and on disconnect the session is dropped. The firmware version stored in the shared settings
 * picks the login method and the call-list address. The session id from login is appended to every
 * later request. Downloaded call lists are mirrored to a CSV file under a lock, so the cache can
 * still be served later.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography;

namespace FritzManager
{
	public class Fritz
	{
		/// <summary>
		/// One logger shared by every instance of this class.
		/// </summary>
		private static Logger Log = LoggerFactory.getLogger("Fritz");

        public delegate void LoggedInEventHandler();
        /// <summary>
        /// Static events, so every subscriber hears logins and logoffs from any instance; Login and
        /// LogOff raise them.
        /// </summary>
        static public event LoggedInEventHandler LoggedInEvent;

        public delegate void LoggedOffEventHandler();
		static public event LoggedOffEventHandler LoggedOffEvent;

		private string hostname;
		/// <summary>
		/// Older firmware's webcm script, used for form posts, keep-alives and the legacy call-list
		/// page.
		/// </summary>
		private string baseurl;
        /// <summary>
        /// Plain host root, used for the lua login, call-list and box-info addresses.
        /// </summary>
        private string hosturl;
		private bool loggedIn;
        private string passwd;
        /// <summary>
        /// Guards the cache file, so a write and a read of the call list never run at once.
        /// </summary>
        private object cacheSync = new object();
        private string cacheDir;
        private string cacheFileName;
		/// <summary>
		/// Session id from the last successful login; appended to every authenticated request.
		/// </summary>
		private string sid;
        private string dialport;

		/// <summary>
		/// The constructor only stores settings and contacts nothing; it subscribes to the client's
		/// static events, so the first login happens when a connect event fires.
		/// </summary>
		public Fritz(string passwd, string cacheDir, string host, string dialport)
		{
			hostname = host;
			baseurl = "http://" + host + "/cgi-bin/webcm";
            hosturl = "http://" + host;
			this.passwd = passwd;
            this.cacheDir = cacheDir;
            // The path is built with a backslash separator, so the cache name follows Windows path
            // rules.
            this.cacheFileName = cacheDir + "\\FritzBox-CallList.csv";
            this.dialport = dialport;
            FritzBox.FritzBoxClient.ConnectedEvent += new FritzBox.FritzBoxClient.ConnectedEventHandler(OnConnectedEvent);
            FritzBox.FritzBoxClient.DisconnectedEvent += new FritzBox.FritzBoxClient.DisconnectedEventHandler(OnDisconnectedEvent);
		}

		public bool LoggedIn
		{
			get { return this.loggedIn; }
		}

		/// <summary>
		/// Runs only while not logged in and the client reports a connection. It clears the sid, so
		/// a failure at any step leaves no stale session behind.
		/// </summary>
		public void Login()
		{
			if (!loggedIn && FritzBox.FritzBoxClient.Connected)
			{
                sid = null;
                try
                {
                    // A null challenge skips the whole exchange and falls through to the failure
                    // log below.
                    string challenge = getChallenge();

                    if (challenge != null)
                    {
                        // Calculate password response
                        string challengepass = challenge + "-" + passwd;
                        // The response is the challenge, a dash, then the lowercase hex MD5 of the
                        // UTF-16LE bytes of "challenge-password". The 16 hash bytes become
                        // "AB-CD-…" from BitConverter; dropping the dashes and lowercasing gives
                        // 32 hex characters.
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] bytes = Encoding.GetEncoding("UTF-16LE").GetBytes(challengepass);
                        byte[] response = md5.ComputeHash(bytes);
                        string responsestring = challenge + "-" + BitConverter.ToString(response).Replace("-", string.Empty).ToLower();

                        // Post authentication request and retrieve session id
                        if (FritzBox.Settings.FritzBoxFirmwareMainVersion > 5 ||
                            (FritzBox.Settings.FritzBoxFirmwareMainVersion == 5 && FritzBox.Settings.FritzBoxFirmwareSubVersion >= 50))
                        {
                            XDocument xdoc = loadXml(hosturl + "/login_sid.lua?username=&response=" + responsestring);
                            sid = getXMLValue(xdoc, "SID");
                        }
                        else
                        {
                            sid = PostRequest(baseurl, "login:command/response=" + responsestring + "&getpage=../html/de/menus/menu2.html");

                            if (sid != string.Empty)
                            {
                                // Takes the value attribute of the hidden sid input. If nothing
                                // matches, mc[0] throws and the catch below sets sid to null.
                                Regex re = new Regex("name=\"sid\" value=\"([0-9a-z]*)\"",
                                    RegexOptions.Multiline);
                                MatchCollection mc = re.Matches(sid);
                                sid = mc[0].Groups[1].Value;
                            }
                        }
                    }
                }
                catch
                {
                    // We may be connected to WLAN without connection to FRITZ!Box
                    sid = null;
                }

				// Only a non-empty sid that is not the sixteen-zero string counts as a login.
				if (!string.IsNullOrEmpty(sid) && (sid != "0000000000000000"))
				{
					loggedIn = true;
                    Log.Info("Successfully logged in to FRITZ!Box");
					LoggedInEvent();
				}
                else
                {
                    Log.Error("Login to FRITZ!Box failed");
                }
			}
		}

        /// <summary>
        /// Clears only the local flag and raises the event; no request is sent to the box.
        /// </summary>
        public void LogOff()
		{
            loggedIn = false;
            LoggedOffEvent();
		}

		/// <summary>
		/// Logs in first if needed. Then it sends a GET of the menu page with the sid, so the
		/// session does not time out from idleness.
		/// </summary>
		public void KeepAlive()
		{
			if (!loggedIn)
				Login();

			if (loggedIn)
			{
				string url = baseurl + "?sid=" + sid +
					"&getpage=../html/de/menus/menu2.html";
				WebClient client = new WebClient();

				try
				{
                    Log.Debug("Keep alive heartbeat has been sent");
					client.DownloadData(url);
				}
				catch (WebException)
				{
                    // A failed heartbeat is treated as an expired session: the flag is cleared so
                    // that Login runs a full new challenge exchange.
                    Log.Debug("Keep alive heartbeat could not be sent");
					// Perhaps session is out of date because of inactivity?
                    Log.Debug("Trying to re-login");
					loggedIn = false;
					Login();
				}
			}
		}

        /// <summary>
        /// Fetches from the box only when forceReload is set and a session exists. In every other
        /// case the cached file is returned, even when logged in.
        /// </summary>
        public byte[] LoadCallListData(bool forceReload)
        {
            byte[] csv;

            if (loggedIn && forceReload)
            {
                Log.Debug("Loading call list items directly from FRITZ!Box");
                csv = loadCallListDataFromFritzBox();
            }
            else
            {
                Log.Debug("Loading call list items from local cache");
                csv = loadCachedCallListData();
            }

            return csv;
        }

        /// <summary>
        /// Exports phone book 0 as a multipart form post. The sid is sent as a form field, so a
        /// login must have happened first.
        /// </summary>
        public string LoadPhoneBookFromFritzBox()
        {
            try
            {
                // Each part delimiter is two dashes plus the boundary given in the content type. A
                // trailing "--" closes the body, so both strings must change together.
                string pb = "-----------------------------88612920297\r\n" +
                    "Content-Disposition: form-data; name=\"sid\"\r\n\r\n" +
                    sid + "\r\n" +
                    "-----------------------------88612920297\r\n" +
                    "Content-Disposition: form-data; name=\"PhonebookId\"\r\n\r\n" +
                    "0\r\n" +
                    "-----------------------------88612920297\r\n" +
                    "Content-Disposition: form-data; name=\"PhonebookExportName\"\r\n\r\n" +
                    "Telefonbuch\r\n" +
                    "-----------------------------88612920297\r\n" +
                    "Content-Disposition: form-data; name=\"PhonebookExport\"\r\n\r\n" +
                    "\r\n-----------------------------88612920297--\r\n\r\n";
                string response = PostRequest("http://" + hostname + "/cgi-bin/firmwarecfg", pb, "multipart/form-data; boundary=---------------------------88612920297", "ISO-8859-15");

                // An HTML page in reply is treated as failure. Such a reply, an empty reply from
                // PostRequest or an exception all end in the null return below.
                if (!response.StartsWith("<!DOCTYPE html"))
                    return response;
            }
            catch
            {
                // Do nothing
            }

            Log.Debug("Error on loading phone book from FRITZ!Box");
            return null;
        }

        public void Dial(string number)
        {
            if (this.loggedIn)
            {
                // The number is URL-escaped, and null becomes an empty string. The sid and the
                // dial port go in as they are. The reply from the post is discarded.
                string data =
                    string.Format(
                        "getpage=../html/de/menus/menu2.html&var:lang=de&sid={0}&telcfg:settings/UseClickToDial=1&telcfg:command/Dial={1}&telcfg:settings/DialPort={2}",
                            this.sid, Uri.EscapeDataString(number ?? string.Empty), this.dialport);
                this.PostRequest(baseurl, data);
            }
        }

        /// <summary>
        /// Returns an empty array when not logged in or when the download fails, so callers can
        /// test Length.
        /// </summary>
        private byte[] loadCallListDataFromFritzBox()
        {
            byte[] csv = new byte[0];

            // Update call list on FRITZ!Box
            if (this.loggedIn)
            {
                WebClient webClient = new WebClient();

                try
                {
                    webClient.Headers.Add("Cache-Control", "max-age=0");
                    // The first request asks the box to refresh its call journal. A failure here
                    // is only logged, and the CSV download still goes ahead.
                    webClient.DownloadData(this.baseurl + "?sid=" + this.sid + "&getpage=..%2Fhtml%2Fde%2Fmenus%2Fmenu2.html&errorpage=..%2Fhtml%2Fde%2Fmenus%2Fmenu2.html&var%3Apagename=foncalls&var%3Aerrorpagename=foncalls&var%3Amenu=fon&var%3Apagemaster=&time%3Asettings%2Ftime=1352638087%2C-60&var%3AshowDialing=&var%3Atype=0&var%3AvonFoncalls=&var%3AcurrFonbookID=&var%3APhonebookEntryNew=&var%3APhonebookEntryXCount=&var%3APhonebookEntryNumber=&telcfg%3Asettings%2FUseJournal=1&pagemaster=foncalls&number=&numbername=&var%3AWaehlhilfeVon=");
                }
                catch
                {
                    Log.Debug("Could not update call list data of FRITZ!Box");
                }

                try
                {
                    // Uses the same firmware split as Login: the lua CSV address from 5.50 on, the
                    // webcm CSV page before that.
                    if (FritzBox.Settings.FritzBoxFirmwareMainVersion > 5 ||
                        (FritzBox.Settings.FritzBoxFirmwareMainVersion == 5 && FritzBox.Settings.FritzBoxFirmwareSubVersion >= 50))
                    {
                        csv = webClient.DownloadData(hosturl + "/fon_num/foncalls_list.lua?sid=" + sid + "&csv=");
                    }
                    else
                    {
                        csv = webClient.DownloadData(this.baseurl + "?sid=" + this.sid + "&getpage=../html/de/FRITZ%21Box_Anrufliste.csv");
                    }
                }
                catch
                {
                    // Do nothing
                }
                
                // The cache is written only for a non-empty download, so a failed fetch never
                // overwrites the last good copy.
                if (csv.Length > 0)
                {
                    // Save call list CSV to local cache
                    try
                    {
                        lock (this.cacheSync)
                        {
                            File.WriteAllBytes(this.cacheFileName, csv);
                        }
                    }
                    catch
                    {
                        Log.Debug("Could not save call list data from FRITZ!Box");
                    }
                }
                else
                {
                    Log.Debug("Could not load call list data from FRITZ!Box");
                }
            }

            return csv;
        }

        /// <summary>
        /// Returns a one-byte array when the cache file is missing or cannot be read, and the file
        /// contents otherwise.
        /// </summary>
        private byte[] loadCachedCallListData()
        {
            byte[] csv = new byte[1];
            lock (this.cacheSync)
            {
                try
                {
                    if (File.Exists(this.cacheFileName))
                        csv = File.ReadAllBytes(this.cacheFileName);
                }
                catch
                {
                    Log.Debug("Locally cached call list data could not be loaded");
                }
            }
            return csv;
        }

        /// <summary>
        /// Reads the Challenge element of login_sid.lua. Network or parse errors yield null rather
        /// than an exception.
        /// </summary>
        private string getChallenge()
        {
            string challenge = null;

            try
            {
                XDocument xdoc = loadXml(hosturl + "/login_sid.lua");
                challenge = getXMLValue(xdoc, "Challenge");
            }
            catch
            {
                // We may be connected to WLAN without connection to FRITZ!Box
            }

            if (challenge == null)
                Log.Debug("Could not get challenge");

            return challenge;
        }

		/// <summary>
		/// Form-encoded post with a UTF-8 reply; it shares the error handling of the full overload.
		/// </summary>
		protected string PostRequest(string url, string postdata)
		{
            return PostRequest(url, postdata, "application/x-www-form-urlencoded", "UTF-8");
		}

		/// <summary>
		/// The body is always encoded as ASCII; enc only decodes the reply. The request uses
		/// HTTP/1.0 without keep-alive. Any failure, including an error status, is logged and
		/// returns an empty string.
		/// </summary>
		protected string PostRequest(string url, string postdata, string contentType, string enc)
		{
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
			req.Method = "POST";
            req.ContentType = contentType;
            byte[] data = Encoding.ASCII.GetBytes(postdata);
			req.ContentLength = data.Length;
            req.ProtocolVersion = HttpVersion.Version10;
            req.KeepAlive = false;
            req.Accept = "*/*";

            try
            {
                using (Stream reqStream = req.GetRequestStream())
                    reqStream.Write(data, 0, data.Length);

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader readStream = new StreamReader(resp.GetResponseStream(), Encoding.GetEncoding(enc)))
                    return readStream.ReadToEnd();
            }
            catch (Exception e)
            {
                Log.Debug("Could not post request: {0}", e.Message);
                return string.Empty;
            }
		}

        /// <summary>
        /// Loads XML straight from a URL. DTD processing is prohibited, and ignored whitespace
        /// keeps the first node of the document the root element.
        /// </summary>
        private static XDocument loadXml(string url)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.IgnoreWhitespace = true;
            using (XmlReader reader = XmlReader.Create(url, settings))
            {
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Treats the first node as the root and returns the value of its named child. A missing
        /// child throws, and every caller catches that.
        /// </summary>
        private string getXMLValue(XDocument doc, string name)
        {
            XElement ele = doc.FirstNode as XElement;
            return ele.Element(name).Value;
        }

        private string getXMLValue(XDocument doc, string name, XNamespace nameSpace)
        {
            XElement ele = doc.FirstNode as XElement;
            return ele.Element(nameSpace + name).Value;
        }

        /// <summary>
        /// The two digits at index 3 become the main version and the two at index 6 the sub
        /// version. For example, "05" and "50" give 5.50, which selects the lua login and call-list
        /// addresses. On failure the stored settings are left unchanged.
        /// </summary>
        void getFritzBoxInfo()
        {
            try
            {
                XDocument xdoc = loadXml(this.hosturl + "/jason_boxinfo.xml");
                string versionText = getXMLValue(xdoc, "Version", "http://jason.avm.de/updatecheck/");
                FritzBox.Settings.FritzBoxFirmwareMainVersion = Convert.ToInt32(versionText.Substring(3, 2));
                FritzBox.Settings.FritzBoxFirmwareSubVersion = Convert.ToInt32(versionText.Substring(6, 2));
                FritzBox.Settings.FritzBoxName = getXMLValue(xdoc, "Name", "http://jason.avm.de/updatecheck/");
                Log.Debug("FRITZ!Box firmware version is " + FritzBox.Settings.FritzBoxFirmwareMainVersion + "." + FritzBox.Settings.FritzBoxFirmwareSubVersion +
                          " on " + FritzBox.Settings.FritzBoxName);
            }
            catch
            {
                Log.Debug("Could not query FRITZ!Box firmware version");
            }
        }

        /// <summary>
        /// The firmware info is read before Login because Login branches on the stored version.
        /// </summary>
        void OnConnectedEvent()
        {
            this.getFritzBoxInfo();
            this.Login();
        }

        void OnDisconnectedEvent()
        {
            this.LogOff();
        }
	}
}
