/*
 * Declares one call that creates a metric from a request and returns the created item wrapped.
 */
using MineVik.Api.Models;

namespace MineVik.Services.Metric;

public interface IMetricService
{
    Task<ApiResponse<MetricItem>> CreateMetric(MetricServiceRequest metricRequest);
}
