/*
 * Posts a MetricRequest to the ExternalMetric endpoint through the ApiAdminClient-based helper and
 * returns the created MetricItem inside an ApiResponse. MetricService uses it on its branch for
 * callers who are not authenticated.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiAdminClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class ExternalMetricClient : ApplicationHttpClientHelper, IExternalMetricClient
    {
        public ExternalMetricClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<MetricItem>> CreateExternalMetric(MetricRequest externalMetricRequest)
        {
            return await Post<ApiResponse<MetricItem>, MetricRequest>("ExternalMetric", externalMetricRequest);
        }
    }
}
