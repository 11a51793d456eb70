/*
 * Carries one tier's approved count and per-application rate for a channel.
 */
namespace MineVik.Api.Models;

public class MapApplicationTierItem
{
    public string TierName { get; set; }
    public string TierFriendlyName { get; set; }
    public int TierApplicationsApproved { get; set; }
    public decimal TierAmountPerApplication { get; set; }
    /// <summary>
    /// Computed on every read and never stored: 5 approvals at 20.00 give 100.00.
    /// </summary>
    public decimal TierAmount => TierApplicationsApproved * TierAmountPerApplication;
    public Guid ChannelId { get; set; }
}
