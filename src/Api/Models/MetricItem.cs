/*
 * Records one metric event with its own id and a timestamp: session, source, employee number,
 * screen, subscreen, action and notes.
 */
namespace MineVik.Api.Models;

public class MetricItem
{
    public Guid MetricId { get; set; }
    public string? SessionId { get; set; }
    public string? Source { get; set; }
    public string? EmployeeNumber { get; set; }
    public string? Screen { get; set; }
    public string? Subscreen { get; set; }
    public string? Action { get; set; }
    public string? Notes { get; set; }

    public DateTime Timestamp { get; set; }
}
