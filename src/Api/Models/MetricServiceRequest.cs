namespace MineVik.Api.Models;

/// <summary>
/// Provides a method to data transfer legacy and standard metrics across a common url
/// </summary>
public class MetricServiceRequest
{
    /// <summary>
    /// Carries no SessionId, unlike the other metric request shapes.
    /// </summary>
    public string? Source { get; set; }
    public string? Screen { get; set; }
    public string? Subscreen { get; set; }
    public string? Action { get; set; }
    public string? Notes { get; set; }

    // Legacy items
    public string? Target { get; set; }

    // standard items
    public string ActionMetric { get; set; }

    public string? ApplicationVersion { get; set; }
}
