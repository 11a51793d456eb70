/*
 * Reads channel settings with one GET to Channel/Settings through the ApiUserClient-based helper.
 * The ApiResponse is returned as received, and the class keeps no state of its own.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Data.Models;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class ChannelClient : ApplicationHttpClientHelper, IChannelClient
    {
        public ChannelClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<ChannelSettingsItem>> GetChannelSettingsItem()
        {
            return await Get<ApiResponse<ChannelSettingsItem>>("Channel/Settings");
        }
    }
}
