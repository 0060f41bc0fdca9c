/*
 * Holds one voice box record's metadata, with a newest-first date comparison and an equality based
 * only on the timestamp.
 */
using System;
using Core;

namespace FritzManager
{
  public class VoiceBoxItem : IEquatable<VoiceBoxItem>
  {
    public string callerId;
    public int filelen;
    public string filename;
    public int isNew;
    public int lenInSec;
    public string mynumber;
    public string pathname;
    public int seq;
    public DateTime time;
    public int type;
    public int voicebox;

    public static int CompareByDate(VoiceBoxItem i1, VoiceBoxItem i2)
    {
      // The arguments are reversed so that sorting puts the most recent item first.
      return i2.time.CompareTo(i1.time);
    }

    public override string ToString()
    {
      return string.Format("voice box item: {0} type: {1}, new: {2}, caller: {3}, mynumber {4}, sec: {5}, time: {6}", seq,type,isNew,callerId,mynumber,lenInSec, time);
    }

    public bool Equals(VoiceBoxItem voiceBoxItem)
    {
	    // Two different messages recorded in the same second count as equal.
	    if (time == voiceBoxItem.time)
	      return true;
      return false;
    }
  }
}
