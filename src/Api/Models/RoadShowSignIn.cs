/*
 * Links an employee number to a road show event for sign-in.
 */
namespace MineVik.Api.Models;

public class RoadShowSignIn
{
    public string? EmployeeNumber { get; set; }
    public Guid RoadShowEventId { get; set; }
}
