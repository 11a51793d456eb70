/*
 * Carries a metric's session, source, screen, subscreen, action and notes, with no target, action
 * metric or version fields.
 */
namespace MineVik.Api.Models;

public class MetricRequestLegacy
{
    public string? SessionId { get; set; }
    public string? Source { get; set; }
    public string? Screen { get; set; }
    public string? Subscreen { get; set; }
    public string? Action { get; set; }
    public string? Notes { get; set; }
}
