using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that records metrics and click metrics of signed-in users.
/// </summary>
public interface IMetricClient
{
    Task<ApiResponse<MetricItem>> CreateMetric(MetricRequest metricRequest);
    Task<ApiResponse<MetricItem>> CreateClickMetric(MetricClickRequest metricClickRequest);
}
