using System.IO;
using System.Text;

namespace Core
{
  /// <summary>
  /// Reads the voice box meta files, little-endian or, with BigEndianFormat, big-endian.
  /// </summary>
  public class MyBinaryReader : BinaryReader
  {
    public MyBinaryReader(Stream input) : base(input) { }

    public bool BigEndianFormat { get; set; }

    public override int ReadInt32()
    {
      if (!BigEndianFormat)
        return base.ReadInt32();
      byte[] bytes = ReadBytes(4);
      if (bytes.Length < 4)
        throw new EndOfStreamException();
      return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
    }

    /// <summary>
    /// Reads the zero-terminated text at the current position.
    /// </summary>
    public string ReadCString()
    {
      MemoryStream text = new MemoryStream();
      int b;
      while ((b = BaseStream.ReadByte()) > 0)
        text.WriteByte((byte)b);
      return Encoding.GetEncoding(1252).GetString(text.ToArray());
    }
  }
}
