namespace MineVik.Services.Clock;

/// <summary>
/// Asynchronous form of IClockService.
/// </summary>
public interface IClockServiceAsync
{
  Task<DateTime> NowAsync();
  Task<DateTime> UtcNowAsync();
}
