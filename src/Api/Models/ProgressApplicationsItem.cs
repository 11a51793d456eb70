namespace MineVik.Api.Models;

/// <summary>
/// Defines a structure holding data for their progress on application submission
/// </summary>
public class ProgressApplicationsItem
{
	/// <summary>
	/// Non-nullable, so an unregistered associate gets DateTime.MinValue instead of null.
	/// </summary>
	public DateTime RegistrationDate { get; set; }

    public int CurrentPeriodMonth { get; set; }
    public int CurrentPeriodYear { get; set; }
    /// <summary>
    /// Legacy - Used to be Month in which an associate performed an activity. Contains the number of cash applications approved for the associate in the '[Payment Month / Year]' period
    /// </summary>
    public int CurrentPeriodPaymentMonth { get; set; }

    /// <summary>
    /// Legacy - Used to be Year in which an associate performed an activity. Contains the number of cash applications approved for the associate in the '[Payment Month / Year]' period
    /// </summary>
	public int CurrentPeriodPaymentYear { get; set; }

    /// <summary>
    /// Current month approved
    /// </summary>
	public int CurrentPeriodApproved { get; set; }

    /// <summary>
    /// Current month submissions
    /// </summary>
    public int CurrentPeriodSubmitted { get; set; }
    /// <summary>
    /// Paper and other submissions are kept apart from CurrentPeriodSubmitted; nothing here states
    /// whether that total includes them.
    /// </summary>
    public int CurrentPeriodSubmittedPaper { get; set; }
    public int CurrentPeriodSubmittedOther { get; set; }
    
    public decimal CurrentPeriodBase { get; set; }
    public decimal CurrentPeriodBonus { get; set; }
    public decimal CurrentPeriodPromotion { get; set; }
    
    /// <summary>
    /// Mirrors the current-period fields for the month before.
    /// </summary>
    public int PreviousPeriodMonth { get; set; }
    public int PreviousPeriodYear { get; set; }
    public int PreviousPeriodApproved { get; set; }
    public int PreviousPeriodSubmitted { get; set; }
    public int PreviousPeriodSubmittedPaper { get; set; }
    public int PreviousPeriodSubmittedOther { get; set; }
    
    public decimal PreviousPeriodBase { get; set; }
    public decimal PreviousPeriodBonus { get; set; }
    public decimal PreviousPeriodPromotion { get; set; }
    
    public int YearToDateApprovedApplications { get; set; }

    public int LifeTimeApprovedApplications { get; set; }
    public int PendingApplications { get; set; }

    /// <summary>
    /// The bonus window spans two months, and BonusPeriodApproved counts approvals across both.
    /// </summary>
    public int BonusPeriodMonth1 { get; set; }
    public int BonusPeriodMonth2 { get; set; }
    public int BonusPeriodApproved { get; set; }
    /// <summary>
    /// Null and an empty list are both possible, so callers must check for each.
    /// </summary>
    public List<ProgressApplicationsBonusTier>? BonusTiers { get; set; }
    public decimal BonusCurrentPayout { get; set; }
    public List<ProgressApplicationsPromotionItem>? CurrentPromotionItems { get; set; }

    public decimal LifeTimeCompensationTotal { get; set; }

    public List<ProgressApplicationsCompensation>? CompensationHistory { get; set; }
}

/// <summary>
/// A bonus band; AppsToGo is the number of approvals still needed to reach it.
/// </summary>
public class ProgressApplicationsBonusTier
{
    public int MinApps { get; set; }
    public int MaxApps { get; set; }
    /// <summary>
    /// (PRE), IP, COMPLETE
    /// </summary>
    public string? Status { get; set; }

    public int AppsToGo { get; set; }

    public decimal TierPayout { get; set; }
}

public class ProgressApplicationsPromotionItem
{
    public string? PromotionName { get; set; }
    public int PromotionMonth { get; set; }
    public int PromotionYear { get; set; }
    public decimal PromotionAmount { get; set; }
}

public class ProgressApplicationsCompensation
{
    public int ActivityMonth { get; set; }
    public int ActivityYear { get; set; }
    public int PaymentMonth { get; set; }
    public int PaymentYear { get; set; }
    public int ApplicationsSubmitted { get; set; }
    public int ApplicationsApproved { get; set; }
    public decimal Base { get; set; }
    public decimal Bonus { get; set; }
    public decimal Promotion { get; set; }
    /// <summary>
    /// Same sum as the compensation total, recomputed on every read.
    /// </summary>
    public decimal Total => Base + Bonus + Promotion;
}
