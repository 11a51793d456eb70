namespace MineVik.Api.Models.SupportSolution;

/// <summary>
/// Search results leave out tags and feedback counts.
/// </summary>
public class SolutionArticleFromSearchItem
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
    // Tags is always empty, not accurate response from API, so omitting
}
