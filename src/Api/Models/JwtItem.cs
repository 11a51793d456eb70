namespace MineVik.Api.Models;

/// <summary>
/// The API token of a signed-in user and the employee number it belongs to.
/// </summary>
public class JwtItem
{
    public string Token { get; set; }
    public string EmployeeNumber { get; set; }
}
