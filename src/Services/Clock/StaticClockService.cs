/*
 * A fixed clock: Now always returns the given time, and UtcNow returns that time converted once
 * from the machine's local zone at construction.
 */
using System;
using MineVik.Extensions;

namespace MineVik.Services.Clock;

public class StaticClockService : IClockService
{
  private DateTime _dateTime;
  private DateTime _utcDateTime;

  public StaticClockService(DateTime dateTime)
  {
    _dateTime = dateTime;
    _utcDateTime = _dateTime.ConvertToUtc(TimeZoneInfo.Local);
  }

  public DateTime Now()
  {
    return _dateTime;
  }

  public DateTime UtcNow()
  {
    return _utcDateTime;
  }
}
