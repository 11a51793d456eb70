namespace MineVik.Api.Models;

public class PushNotificationSendResultItem
{
    public int SuccessCount { get; set; }
    public int FailureCount { get; set; }
    public int ExpiredCount { get; set; }
    public int CampaignInactiveCount { get; set; }
    public int IgnoredCount { get; set; }
    /// <summary>
    /// The sum of all five outcome counts; TotalUsers is stored separately and is not part of it.
    /// </summary>
    public int TotalCount => SuccessCount + FailureCount + ExpiredCount + CampaignInactiveCount + IgnoredCount;

    /// <summary>
    /// Useful for deep saving CMS Campaign data. For now, should only be used internally and not returned from
    /// endpoints.
    /// </summary>
    public int TotalUsers { get; set; }
}
