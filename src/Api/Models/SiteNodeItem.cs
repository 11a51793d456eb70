/*
 * Builds a navigation tree of text, URL and sort order; the Pre form adds ids that link a node to
 * its parent.
 */
namespace MineVik.Api.Models;

public class SiteNodeItem
{
    public string? NodeText { get; set; }
    public string? NodeUrl { get; set; }
    public int SortOrder { get; set; }
    /// <summary>
    /// Starts as an empty set, so leaf nodes have no null children.
    /// </summary>
    public ICollection<SiteNodeItem> Children { get; set; } = new HashSet<SiteNodeItem>();
}

public class SiteNodeItemPre : SiteNodeItem
{
    public Guid SiteNodeId { get; set; }
    public Guid? ParentId { get; set; }
}
