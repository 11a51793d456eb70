/*
 * Shifts local and UTC time by the gap between a chosen start time and the moment of construction,
 * so time then moves on normally from that start.
 */
using System;

namespace MineVik.Services.Clock;

public class OffsetClockService : IClockService
{
  private long _tickOffset;

  public OffsetClockService(DateTime startDateTime)
  {
    _tickOffset = (startDateTime - DateTime.Now).Ticks;
  }

  public DateTime Now()
  {
    return DateTime.Now.AddTicks(_tickOffset);
  }

  public DateTime UtcNow()
  {
    return DateTime.UtcNow.AddTicks(_tickOffset);
  }
}
