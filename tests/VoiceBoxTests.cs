/*
 * Builds voice box meta files from fixed-size binary records and checks that loadVoiceBoxDir reads
 * their fields in either byte order and skips a record with a wrong length. Each test gets a new
 * temp folder, which holds a single meta file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FritzManager;
using NUnit.Framework;

namespace FritzBox.Tests
{
  [TestFixture]
  public class VoiceBoxTests
  {
    /// <summary>
    /// A new folder per test, deleted with its contents afterwards.
    /// </summary>
    private string folder;

    [SetUp]
    public void CreateFolder()
    {
      folder = Helpers.NewFolder();
    }

    [TearDown]
    public void RemoveFolder()
    {
      Directory.Delete(folder, true);
    }

    /// <summary>
    /// One 348-byte record of a voice box meta file.
    /// </summary>
    private static byte[] record(int length, bool bigEndian, int seq, string caller, string file, DateTime time, string myNumber)
    {
      byte[] data = new byte[348];
      // Writes a 4-byte int at an offset, reversing the host-order bytes when big is set.
      Action<int, int, bool> putInt = (offset, value, big) =>
      {
        byte[] bytes = BitConverter.GetBytes(value);
        if (big) Array.Reverse(bytes);
        bytes.CopyTo(data, offset);
      };
      putInt(0, length, bigEndian);
      // The sequence number is always written without reversing, yet the big-endian test still
      // reads it back as 7.
      putInt(4, seq, false);
      putInt(8, 0, bigEndian);
      // The 42 here is read back as the length in seconds, and the 1 after it as the new flag.
      putInt(20, 42, bigEndian);
      putInt(24, 1, bigEndian);
      // The strings go into fixed fields of a zero-filled array, so each ends with zero bytes.
      Encoding.ASCII.GetBytes(caller).CopyTo(data, 52);
      Encoding.ASCII.GetBytes(file).CopyTo(data, 124);
      // One byte per field, with the year stored as its offset from 2000.
      new byte[] { (byte)time.Day, (byte)time.Month, (byte)(time.Year - 2000), (byte)time.Hour, (byte)time.Minute, (byte)time.Second }.CopyTo(data, 284);
      Encoding.ASCII.GetBytes(myNumber).CopyTo(data, 320);
      return data;
    }

    private void writeMeta(params byte[][] records)
    {
      // Records are concatenated into one file named meta0.
      using (FileStream meta = File.Create(Path.Combine(folder, "meta0")))
        foreach (byte[] data in records)
          meta.Write(data, 0, data.Length);
    }

    [Test]
    public void MessagesAreReadFromTheMetaFileAndABadRecordIsSkipped()
    {
      writeMeta(
        record(348, false, 1, "0301234567", "rec.0.000", new DateTime(2026, 12, 1, 10, 0, 0), "987654"),
        record(100, false, 2, "0000", "bad", new DateTime(2026, 12, 2, 10, 0, 0), "0"),
        record(348, false, 3, "0171999", "rec.0.001", new DateTime(2026, 12, 3, 11, 30, 15), "987654"));

      List<VoiceBoxItem> items = VBReader.loadVoiceBoxDir(folder);

      Assert.AreEqual(2, items.Count);
      // The later message comes first after sorting, so CompareByDate orders newest first.
      items.Sort(VoiceBoxItem.CompareByDate);
      Assert.AreEqual("0171999", items[0].callerId);
      Assert.AreEqual("rec.0.001", items[0].filename);
      Assert.AreEqual(new DateTime(2026, 12, 3, 11, 30, 15), items[0].time);
      Assert.AreEqual("987654", items[0].mynumber);
      Assert.AreEqual(42, items[0].lenInSec);
      Assert.AreEqual("0301234567", items[1].callerId);
    }

    [Test]
    public void BigEndianMetaFileIsRead()
    {
      writeMeta(record(348, true, 7, "0301234567", "rec.0.000", new DateTime(2026, 12, 1, 10, 0, 0), "987654"));

      List<VoiceBoxItem> items = VBReader.loadVoiceBoxDir(folder);

      Assert.AreEqual(1, items.Count);
      Assert.AreEqual(7, items[0].seq);
      Assert.AreEqual(42, items[0].lenInSec);
      Assert.AreEqual(1, items[0].isNew);
      Assert.AreEqual("0301234567", items[0].callerId);
    }
  }
}
