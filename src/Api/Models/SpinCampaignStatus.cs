/*
 * Describes a campaign's spin state: its criteria, campaign type key, name, spins left and a
 * status string, plus two sets of fixed status texts.
 */
namespace MineVik.Api.Models;

public class SpinCampaignStatus
{
    /// <summary>
    /// Starts as an empty set, so it can be read or added to without first creating it.
    /// </summary>
    public ICollection<SpinCriteria> SpinCriteria { get; set; } = new HashSet<SpinCriteria>();

    public string? CampaignTypeKeyName { get; set; }
    public string? CampaignName { get; set; }
    public int SpinsAvailable { get; set; }
    /// <summary>
    /// Plain text; the StatusType and StatusTypeAdmin classes give the fixed texts it can be set
    /// to.
    /// </summary>
    public string? Status { get; set; }

    /// <summary>
    /// Codes with no spaces, one per state, seven in all.
    /// </summary>
    public class StatusType
    {
        public const string? UnDetermined = "UnDetermined";
        public const string? NotEligible = "NotEligible";
        public const string? CanSpin = "CanSpin";
        public const string? NoSpinQualified = "NoSpinQualified";
        public const string? NoSpinNotQualified = "NoSpinNotQualified";
        public const string? HasSpunNoneRemain = "HasSpunNoneRemain";
        public const string? OnLeave = "OnLeave";
    }

    /// <summary>
    /// Readable labels, seven in all: where StatusType has NoSpinQualified, NoSpinNotQualified and
    /// HasSpunNoneRemain, this has NoActivity, NotQualified and NoSpinsLeft, and CanSpin reads
    /// "Yes".
    /// </summary>
    public class StatusTypeAdmin
    {
        public const string? UnDetermined = "Not Determined";
        public const string? NotEligible = "Not Eligible";
        public const string? CanSpin = "Yes";
        public const string? NoActivity = "No Activity";
        public const string? NotQualified = "Not Qualified";
        public const string? NoSpinsLeft = "No Spins Left";
        public const string? OnLeave = "On Leave";
    }
}
