/*
 * Scans a voice box directory for up to five binary metadata files, meta0 through meta4, and turns
 * each fixed-size 348-byte record into a VoiceBoxItem. Files are read in order until the first
 * missing one. Each record is located by its index rather than by where the previous read stopped,
 * and the byte order is detected from the record's length field. An error in one record is logged
 * and that record is skipped; an error elsewhere ends the scan but keeps the items already
 * collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;

namespace FritzManager
{
  class VBReader
  {
    static Logger Log = LoggerFactory.getLogger("VBReader");
    
    
    public static List<VoiceBoxItem> loadVoiceBoxDir(string basePath)
    {
      List<VoiceBoxItem> items = new List<VoiceBoxItem>();

      // A null or empty path returns an empty list without logging.
      if ( !string.IsNullOrEmpty(basePath) )
      {
        if ( Directory.Exists(basePath) )
        {
          try
          {
            for (int voiceBox = 0; voiceBox < 5; voiceBox++)
            {
              string fileName = string.Format("{0}\\meta{1}", basePath, voiceBox);
              if (File.Exists(fileName))
              {
                Log.Debug("Loading voice box items from {0}", fileName);
                FileStream fs = File.OpenRead(fileName);
                MyBinaryReader binr = new MyBinaryReader(fs);

                int itemIdx = 0;
                while (fs.Position < fs.Length)
                {
                  try
                  {
                    // Seeking to itemIdx*348 each time keeps records aligned even when a read
                    // fails partway; record 2 starts at byte 696.
                    fs.Position = itemIdx*348;
                    int len = binr.ReadInt32();
                    // 0x5C010000 is 348 with its bytes reversed, so the reader switches to
                    // big-endian and rereads the length; the flag then stays set for the rest of
                    // this file.
                    if (len == 0x5C010000)
                    {
                      binr.BigEndianFormat = true;
                      fs.Position = itemIdx*348;
                      len = binr.ReadInt32();
                    }
                    if (len == 348) // magic length indicator
                    {
                      VoiceBoxItem item = new VoiceBoxItem();
                      item.voicebox = voiceBox;

                      // check byte order
                      if (binr.BigEndianFormat)
                      {
                          // data is little endian, so read int in correct byte order.

                          binr.BigEndianFormat = false;
                          item.seq = binr.ReadInt32();
                          binr.BigEndianFormat = true;
                      }
                      else
                        item.seq = binr.ReadInt32();

                      item.type = binr.ReadInt32(); // type (0 = AB, 1 = incoming)
                      binr.ReadInt32();
                      item.filelen = binr.ReadInt32(); // filelen
                      item.lenInSec = binr.ReadInt32();
                      item.isNew = binr.ReadInt32(); // isNew

                      // After seven 4-byte fields, this skip puts the caller ID at byte 52 of the
                      // record.
                      fs.Position += 24; // unknown

                      // Text fields are fixed-width slots read as C strings, so the position is
                      // reset after each one: caller ID at 52, filename at 124, path at 156, date
                      // at 284 and own number at 320.
                      long cidPos = fs.Position + 72;
                      item.callerId = binr.ReadCString();
                      // skip to next text field position
                      fs.Position = cidPos;
                      cidPos += 32;

                      item.filename = binr.ReadCString();
                      fs.Position = cidPos;
                      cidPos += 128;

                      item.pathname = binr.ReadCString();
                      fs.Position = cidPos;
                      cidPos += 36;

                      // time
                      int day = binr.ReadByte();
                      int month = binr.ReadByte();
                      // Single bytes give years 2000 to 2255; an invalid date such as month 0
                      // makes the DateTime constructor throw, and the record is skipped.
                      int year = 2000 + binr.ReadByte();
                      int hour = binr.ReadByte();
                      int min = binr.ReadByte();
                      int sec = binr.ReadByte();

                      item.time = new DateTime(year, month, day, hour, min, sec);
                      fs.Position = cidPos;
                      cidPos += 32;
                      item.mynumber = binr.ReadCString();
                      fs.Position = cidPos;

                      items.Add(item);

                      Log.Debug("Found voice box item {0}", item);
                    }
                    else
                    {
                      Log.Debug("Bad length inidcator: {0}", len);
                    }
                  }
                  catch (Exception e)
                  {
                    Log.Error("Voice box item {0} in {1} could not be read: {2}", itemIdx, fileName, e.Message);
                  }

                  itemIdx++;
                }
                fs.Close();
              }
              else
              {
                // Numbering stops at the first gap: if meta1 is missing, meta2 to meta4 are not
                // read.
                break;
              }
            }
          }
          catch (Exception e)
          {
            Log.Debug("Voice box items could not be loaded: {0}", e.Message);
          }
        }
        else
          Log.Error("Voice box directory could not be opened. Please check the voice box path setting!");
      }
      
      return items;
    }
  }
}
