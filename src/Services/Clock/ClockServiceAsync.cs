/*
 * Returns the system's local and UTC time wrapped in tasks. Both methods complete synchronously.
 */
using System;
using System.Threading.Tasks;

namespace MineVik.Services.Clock;

public class ClockServiceAsync : IClockServiceAsync
{
  public async Task<DateTime> NowAsync()
  {
    return DateTime.Now;
  }

  public async Task<DateTime> UtcNowAsync()
  {
    return DateTime.UtcNow;
  }
}
