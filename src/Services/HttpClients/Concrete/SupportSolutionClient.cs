/*
 * Wraps the support-solution API routes: the folder list, the articles in one folder, the articles
 * matching a search text, and a single article. Each is read with the inherited Get helper and
 * returned as an ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using MineVik.Api.Models;
using MineVik.Api.Models.SupportSolution;
using MineVik.Api.Models.SupportTicket;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Concrete;

public class SupportSolutionClient : ApiUserClient, ISupportSolutionClient
{
  public SupportSolutionClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }

  public async Task<ApiResponse<List<SolutionCategoryFolderItem>>> GetFolders()
  {
    var response = await Get<ApiResponse<List<SolutionCategoryFolderItem>>>($"SupportSolution/Folders");
    return response;
  }

  public async Task<ApiResponse<List<SolutionArticleItem>>> GetArticlesByFolderId(long folderId)
  {
    // The long id goes straight into the route. For example, folder 12 gives
    // "SupportSolution/Folders/12/Articles".
    var response = await Get<ApiResponse<List<SolutionArticleItem>>>($"SupportSolution/Folders/{folderId}/Articles");
    return response;
  }

  public async Task<ApiResponse<List<SolutionArticleFromSearchItem>>> GetArticlesBySearchTerm(string searchText)
  {
    // The search text is URL-encoded, so "tax form" becomes "tax+form", and an "&" in the text
    // can't start another query parameter.
    var response = await Get<ApiResponse<List<SolutionArticleFromSearchItem>>>($"SupportSolution/Articles?searchText=" + HttpUtility.UrlEncode(searchText));
    return response;
  }

  public async Task<ApiResponse<SolutionArticleItem>> GetArticle(long id)
  {
    // The article id is placed in the route path the same way as the folder id.
    var response = await Get<ApiResponse<SolutionArticleItem>>($"SupportSolution/Articles/{id}");
    return response;
  }
}
