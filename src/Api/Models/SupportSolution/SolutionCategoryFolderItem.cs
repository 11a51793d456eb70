namespace MineVik.Api.Models.SupportSolution;

/// <summary>
/// A help-article folder; its Id is the one GetArticlesByFolderId takes.
/// </summary>
public class SolutionCategoryFolderItem
{
    public long Id { get; set; }
    public string? Name { get; set; }
}
