/*
 * Defines a tier by its approval range, per-approval rate and bonus amount, and marks whether it
 * is the final tier.
 */
namespace MineVik.Api.Models;

public class MapTierDefinition
{
    public string TierName { get; set; }
    public string TierFriendlyName { get; set; }
    public int MinApprovals { get; set; }
    public int MaxApprovals { get; set; }
    public decimal TierAmountPerApproval { get; set; }
    public decimal TierBonusAmount { get; set; }
    public bool FinalTier { get; set; }
}
