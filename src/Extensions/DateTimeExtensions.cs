/*
 * Extension methods convert DateTime values between UTC and a given time zone. The nullable
 * overloads return null for null input and otherwise forward to the non-nullable ones.
 */
using System;

namespace MineVik.Extensions;

public static class DateTimeExtensions
{
  public static DateTime? ConvertFromUtc(this DateTime? utcDateTime, TimeZoneInfo timeZoneInfo)
  {
    if (!utcDateTime.HasValue)
    {
      return null;
    }
    return utcDateTime.Value.ConvertFromUtc(timeZoneInfo);
  }
  
  public static DateTime ConvertFromUtc(this DateTime utcDateTime, TimeZoneInfo timeZoneInfo)
  {
    DateTime localDateTime = TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, timeZoneInfo);

    return localDateTime;
  }

  public static DateTime? ConvertToUtc(this DateTime? localDateTime, TimeZoneInfo timeZoneInfo)
  {
    if (!localDateTime.HasValue)
    {
      return null;
    }
    return localDateTime.Value.ConvertToUtc(timeZoneInfo);
  }
  
  public static DateTime ConvertToUtc(this DateTime localDateTime, TimeZoneInfo timeZoneInfo)
  {
    // When the zone is TimeZoneInfo.Utc, the value comes back exactly as passed, Kind included,
    // without going through ConvertTimeToUtc.
    if (timeZoneInfo == TimeZoneInfo.Utc)
    {
      return localDateTime;
    }

    var utcDateTime = TimeZoneInfo.ConvertTimeToUtc(localDateTime, timeZoneInfo);
    
    return utcDateTime;
  }
}
