namespace MineVik.Api.Models;

/// <summary>
/// Provides a method to data transfer legacy and standard metrics across a common url
/// </summary>
public class MetricRequest
{
    public string? SessionId { get; set; }
    public string? Source { get; set; } // Which module / page the click came from
    public string? Screen { get; set; }
    public string? Subscreen { get; set; }
    public string? Action { get; set; }
    public string? Notes { get; set; }

    // Legacy items
    public string? Target { get; set; }

    // standard items
    public string? ActionMetric { get; set; }

    public string? ApplicationVersion { get; set; }
}
