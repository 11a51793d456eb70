namespace MineVik.Services.Clock;

/// <summary>
/// Clock the code asks for the time, so a fixed or offset clock can replace the real one.
/// </summary>
public interface IClockService
{
  DateTime Now();
  DateTime UtcNow();
}
