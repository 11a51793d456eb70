namespace MineVik.Extensions;

public static class LongExtensions
{
  /// <summary>
  /// Binary units. Each branch shifts 10 bits less than the unit, then divides by 1024 to keep up
  /// to three decimals. For example, 1,572,864 reaches MB, &gt;&gt; 10 gives 1536, and / 1024 gives
  /// "1.5 MB". The sign is kept for negatives.
  /// </summary>
  public static string BytesToString(this long i)
  {
    // Get absolute value
    long absolute_i = (i < 0 ? -i : i);
    // Determine the suffix and readable value
    string suffix;
    double readable;
    if (absolute_i >= 0x1000000000000000)
    {
      suffix = "EB";
      readable = (i >> 50);
    }
    else if (absolute_i >= 0x4000000000000)
    {
      suffix = "PB";
      readable = (i >> 40);
    }
    else if (absolute_i >= 0x10000000000)
    {
      suffix = "TB";
      readable = (i >> 30);
    }
    else if (absolute_i >= 0x40000000)
    {
      suffix = "GB";
      readable = (i >> 20);
    }
    else if (absolute_i >= 0x100000)
    {
      suffix = "MB";
      readable = (i >> 10);
    }
    else if (absolute_i >= 0x400)
    {
      suffix = "KB";
      readable = i;
    }
    else
    {
      // Below 1024, no fraction is shown: 512 gives "512 B".
      return i.ToString("0 B"); // Byte
    }
    // Divide by 1024 to get fractional value
    readable = (readable / 1024);
    // Return formatted number with suffix
    return readable.ToString("0.### ") + suffix;
  }
}
