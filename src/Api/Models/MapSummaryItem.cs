/*
 * Holds the current totals of approved applications and of earnings.
 */
namespace MineVik.Api.Models;

public class MapSummaryItem
{
    public int CurrentTotalApplicationsApproved { get; set; }
    public decimal CurrentTotalEarnings { get; set; }
}
