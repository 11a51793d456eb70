/*
 * Reads the system clock for local and UTC time, with no adjustment.
 */
using System;

namespace MineVik.Services.Clock;

public class ClockService : IClockService
{
  public DateTime Now()
  {
    return DateTime.Now;
  }

  public DateTime UtcNow()
  {
    return DateTime.UtcNow;
  }
}
