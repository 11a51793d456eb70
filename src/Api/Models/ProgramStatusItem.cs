using MineVik.Data.Models;

namespace MineVik.Api.Models;

/// <summary>
/// Object representing current associate's qualification status
/// Loaded in various browser populated by the server in JS / localStorage / cookie.
/// TLDR: sent on every request
/// </summary>
public class ProgramStatusItem
{
    /// <summary>
    /// Is the associate registered with the cash program
    /// </summary>
    public bool IsRegistered { get; set; }

    /// <summary>
    /// Date associate registered
    /// </summary>
    public DateTime? RegistrationDate { get; set; }

    /// <summary>
    /// Is associated allowed to engage with the program (put off until pay day)
    ///     True - eligible to see, submit, register programs
    ///     False - not registered or are ineligible to see, submit, register programs
    ///     Null - invalid state, unable to determine eligibility to see, submit, register programs
    /// </summary>
    public bool? IsActive { get; set; }

    /// <summary>
    /// Separate flags from IsActive; none of them is derived from the others here.
    /// </summary>
    public bool IsEligible { get; set; }
    public bool IsPreregistered { get; set; }
    public bool IsOnLeave { get; set; }
    public bool IsAllowedToLogin { get; set; }
    public QualificationStatusModal? DetailedQualificationStatus { get; set; }
}
