/*
 * Reads call-list rows from a semicolon-separated text export into CallItem objects, one per row.
 * loadFromFile opens a file and hands the stream to Load, which skips the header lines, parses
 * each row and drops any row that fails. Two items count as equal when their time stamps match.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FritzBox;

namespace FritzManager
{

    public class CallItem:IEquatable<CallItem>
    {
        private static readonly Logger Log = LoggerFactory.getLogger("CallItem");

        public int type;
        public string Name;
        public String Number;
        public string Extension;
        public string MyNumber;
        public DateTime TimeStamp;
        public DateTime Duration;

        /// <summary>
        /// Opens the file and lets Load parse it. An error while opening the file is thrown from
        /// here, since only Load catches errors.
        /// </summary>
        public static List<CallItem> loadFromFile(string filename)
        {
            System.IO.Stream s = new System.IO.FileStream(filename, System.IO.FileMode.Open);
            List<CallItem> items = Load(s);
            s.Close();
            return items;
        }

        //load items from CSV stream
        public static List<CallItem> Load(System.IO.Stream s)
        {
            List<CallItem> items = new List<CallItem>();

            try
            {

                // Rows are decoded as code page 1252. A failure outside a single row, such as a
                // read error, ends parsing and returns the rows read so far.
                System.IO.StreamReader sr = new System.IO.StreamReader(s, Encoding.GetEncoding(1252));

                System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                string formatString = "dd.MM.yy HH:mm";
                string formatStringDuration = "H:mm";
                string compString = "49";

                //read header lines

                if (Settings.FritzBoxFirmwareMainVersion > 5 || (Settings.FritzBoxFirmwareMainVersion == 5 && Settings.FritzBoxFirmwareSubVersion >= 50))
                {
                    // Firmware 5.50 and later skips two header lines, and older firmware skips
                    // three. For example, 5.20 skips three lines and any 6.x version skips two.
                    for (int i = 0; i < 2; i++) sr.ReadLine();
                }
                else
                {
                    for (int i = 0; i < 3; i++) sr.ReadLine();
                }

                //read list

                while (sr.Peek() >= 0)
                {
                    string read = sr.ReadLine();
                    string[] col = read.Split(';');

                    // Columns by index are 0 type, 1 time stamp, 2 name, 3 number, 4 extension, 5
                    // own number and 6 duration. A row with fewer columns, or one that fails to
                    // parse, is only logged.
                    try
                    {
                        CallItem newItem = new CallItem();
                        newItem.type = Convert.ToInt16(col[0]);
                        newItem.TimeStamp = DateTime.ParseExact(col[1], formatString, provider);
                        newItem.Name = col[2];

                        // A number beginning with 49 has those two digits replaced by a 0, so
                        // "4930123" becomes "030123".
                        if (col[3].StartsWith(compString))
                            newItem.Number = "0" + col[3].Substring(compString.Length);
                        else
                            newItem.Number = col[3];

                        newItem.Extension = col[4];
                        newItem.MyNumber = col[5];
                        // The duration is parsed as a time of day, so only its hour and minute
                        // parts carry meaning.
                        newItem.Duration = DateTime.ParseExact(col[6], formatStringDuration, provider);

                        items.Add(newItem);
                    }
                    catch (Exception ex)
                    {
                        Log.Debug("Call list line \"{0}\" could not be read: {1}", read, ex.Message);
                    }
                }
                sr.Close();
                s.Close();
            }
            catch (Exception ex)
            {
                Log.Debug("Error loading call list items: {0}", ex.Message);
            }

            return items;
        }
        /// <summary>
        /// All fields other than TimeStamp are ignored, and callItem must not be null.
        /// </summary>
        public bool Equals(CallItem callItem)
        {
            if (this.TimeStamp == callItem.TimeStamp)
                return true;
            else
                return false;
        }
    }
}
