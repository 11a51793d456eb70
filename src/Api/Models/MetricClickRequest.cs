namespace MineVik.Api.Models;

/// <summary>
/// Provides a method to data transfer legacy and standard metrics across a common url
/// </summary>
public class MetricClickRequest
{
    /// <summary>
    /// Every field is optional, so receivers must handle any of them being null.
    /// </summary>
    public string? SessionId { get; set; }
    public string? Source { get; set; } // Which module / page the click came from
    public string? Screen { get; set; }
    public string? Subscreen { get; set; }
    public string? Notes { get; set; }

    // Legacy items
    public string? Target { get; set; }

    // standard items
    public string? ActionMetric { get; set; }

    /// <summary>
    /// Lets metrics be told apart by the client build that sent them.
    /// </summary>
    public string? ApplicationVersion { get; set; }
}
