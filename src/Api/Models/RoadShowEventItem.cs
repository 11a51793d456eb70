namespace MineVik.Api.Models;

/// <summary>
/// One roadshow event of the schedule; its id is the one PostSignIn and Delete take.
/// </summary>
public class RoadShowEventItem
{
    public Guid RoadShowEventId { get; set; }
}
