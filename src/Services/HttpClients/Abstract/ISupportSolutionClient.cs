/*
 * Declares help-article calls with wrapped results: list folders, list the articles in a folder by
 * numeric id, search articles by text, and get one article by id. Search results use their own
 * item type.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.SupportSolution;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISupportSolutionClient
{
    Task<ApiResponse<List<SolutionCategoryFolderItem>>> GetFolders();
    Task<ApiResponse<List<SolutionArticleItem>>> GetArticlesByFolderId(long folderId);
    Task<ApiResponse<List<SolutionArticleFromSearchItem>>> GetArticlesBySearchTerm(string searchText);
    Task<ApiResponse<SolutionArticleItem>> GetArticle(long id);
}
