using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the title of a page.
/// </summary>
public interface IPageTitleClient
{
    Task<ApiResponse<PageTitleItem>> GetPageTitle(string physicalPage);
}
