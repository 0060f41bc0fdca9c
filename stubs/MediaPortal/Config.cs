// Stand-in for MediaPortal: the host's folders, under the host program's own folder.
using System;
using System.IO;

namespace MediaPortal.Configuration
{
  public static class Config
  {
    public enum Dir
    {
      Config,
      Thumbs,
      Skin,
      Language
    }

    public static string GetFolder(Dir dir)
    {
      string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir.ToString());
      Directory.CreateDirectory(folder);
      return folder;
    }

    public static string GetFile(Dir dir, string fileName)
    {
      return Path.Combine(GetFolder(dir), fileName);
    }
  }
}
