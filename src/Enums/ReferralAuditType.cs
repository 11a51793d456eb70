namespace MineVik.Enums;

/// <summary>
/// Kind of a referral audit entry.
/// </summary>
public enum ReferralAuditType
{
}
