/*
 * Says whether an employee number passed validation, with an error message.
 */
namespace MineVik.Api.Models;

public class SiteUserValidationResult
{
    public string? EmployeeNumber { get; set; }

    public bool IsValid { get; set; }

    public string? ErrorMessage { get; set; }
}
