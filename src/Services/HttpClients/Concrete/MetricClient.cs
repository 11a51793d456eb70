/*
 * Sends metric records by POST through the inherited Post helper, whose first type argument is the
 * response to deserialize and whose second is the request body type.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Net.Http.Json;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class MetricClient : ApiUserClient, IMetricClient
{

    public MetricClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// Posts the request to the base Metric route and returns the created MetricItem inside
    /// ApiResponse.
    /// </summary>
    public async Task<ApiResponse<MetricItem>> CreateMetric(MetricRequest metricRequest)
    {
        return await Post<ApiResponse<MetricItem>, MetricRequest>("Metric", metricRequest);
    }

    /// <summary>
    /// Click metrics use their own sub-route and request type but share the same response shape.
    /// </summary>
    public async Task<ApiResponse<MetricItem>> CreateClickMetric(MetricClickRequest metricClickRequest)
    {
        return await Post<ApiResponse<MetricItem>, MetricClickRequest>("Metric/ClickMetric", metricClickRequest);
    }

}
