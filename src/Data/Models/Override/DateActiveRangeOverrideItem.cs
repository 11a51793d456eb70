namespace MineVik.Data.Models.Override;

/// <summary>
/// Override range for the active dates of banners.
/// </summary>
public class DateActiveRangeOverrideItem
{
}
