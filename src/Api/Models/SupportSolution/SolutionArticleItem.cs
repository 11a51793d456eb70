namespace MineVik.Api.Models.SupportSolution;

public class SolutionArticleItem
{
    public long Id { get; set; }
    public long FolderId { get; set; }
    /// <summary>
    /// Labels:
    /// 1 = Draft
    /// 2 = Draft
    /// 3 = Published
    /// </summary>
    public string? Status { get; set; }
    public string? Title { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }

    public string? Description { get; set; }
    public string? DescriptionText { get; set; }
    /// <summary>
    /// Freshdesk doesn't set this data, so it's always empty. Keeping in case they fix the API or in case our admins use the web interface, since the data exists.
    /// </summary>
    public List<string>? Tags { get; set; }
    public long ThumbsUp { get; set; }
    public long ThumbsDown { get; set; }
    public long Hits { get; set; }
    public long Suggested { get; set; }
    public long FeedbackCount { get; set; }
}
