/*
 * Fetches the homepage banners with a single GET to Banner/HomepageBanners through the
 * ApiUserClient-based helper. It returns the list inside an ApiResponse without filtering or
 * ordering it.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.CMS;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class BannerClient : ApplicationHttpClientHelper, IBannerClient
    {
        public BannerClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<IEnumerable<BannerItem>>> GetHomepageBanners()
        {
            return await Get<ApiResponse<IEnumerable<BannerItem>>>("Banner/HomepageBanners");
        }
    }
}
