/*
 * Takes a user's contact update with extra property values keyed by name.
 */
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models;

public class MyInfoSubmission
{
    [EmailAddress(ErrorMessage = "Check email format")]
    public virtual string? EmailAddress { get; set; }
    /// <summary>
    /// Fails validation unless it equals EmailAddress, so the two fields have to be filled in alike
    /// or both left empty.
    /// </summary>
    [Compare(nameof(EmailAddress), ErrorMessage = "Email address must match")]
    public string? ConfirmEmailAddress { get; set; }
    public virtual string? PhoneNumber { get; set; }
    public bool SMS { get; set; }
    public Dictionary<string, string>? AdditionalProperties { get; set; }
}
