using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that records metrics of visitors who are not signed in.
/// </summary>
public interface IExternalMetricClient
{
    Task<ApiResponse<MetricItem>> CreateExternalMetric(MetricRequest externalMetricRequest);
}
