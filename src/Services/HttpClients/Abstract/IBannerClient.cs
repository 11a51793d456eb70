using MineVik.Api.Models;
using MineVik.Api.Models.CMS;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the homepage banners.
/// </summary>
public interface IBannerClient
{
    Task<ApiResponse<IEnumerable<BannerItem>>> GetHomepageBanners();
}
