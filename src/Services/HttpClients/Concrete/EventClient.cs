/*
 * Fetches spin campaign statuses with one GET to Event/SpinStatus through the ApiUserClient-based
 * helper. The response can hold several SpinCampaignStatus entries and is returned unchanged.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class EventClient : ApplicationHttpClientHelper, IEventClient
    {
        public EventClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<IEnumerable<SpinCampaignStatus>>> GetSpinCampaignStatus()
        {
            return await Get<ApiResponse<IEnumerable<SpinCampaignStatus>>>("Event/SpinStatus");
        }
    }
}
