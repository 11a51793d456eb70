/*
 * Holds an optional clock override date and its IANA time zone id.
 */
namespace MineVik.Api.Models.Tester;

public class TesterSettingsItem
{
    public DateTime? DateClockOverride { get; set; }
    public string? ClockOverrideIanaTimeZone { get; set; }
}
