/*
 * Holds a user's profile for display: name and contact details, airline and hub, channel and
 * contractor facts, an optional scheduled message, submit-button text and colours, and an unread
 * ticket count.
 */
using System.ComponentModel;
using MineVik.Api.Models.CMS;

namespace MineVik.Api.Models;

public class MyInfoItem
{
    public string? EmployeeNumber { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    /// <summary>
    /// Joined on every read, and a null part counts as empty, so a missing last name gives "Ann "
    /// with a trailing space.
    /// </summary>
    public string Name => this.FirstName + " " + this.LastName;
    public string? EmailAddress { get; set; }
    public string? EligibilityEmailAddress { get; set; }
    public string? AirlineName { get; set; }
    public bool IsMainline { get; set; }
    public string? HubId { get; set; }
    public string? DisplayHubId { get; set; }
    public string? HubName { get; set; }
    /// <summary>
    /// Gives this property the label "Mobile Phone" for display helpers that read DisplayName.
    /// </summary>
    [DisplayName("Mobile Phone")]
    public string? PhoneNumber { get; set; }
    public bool SMS { get; set; }
    public string? ChannelName { get; set; }
    public bool IsContractor { get; set; }
    public string? VendorName { get; set; }
    public ScheduledMessageItem? ScheduledMessageItem { get; set; }
    public string? SubmitButtonText { get; set; }
    public string? SubmitButtonColor { get; set; }
    public string? SubmitButtonTextColor { get; set; }
    public int UnreadSupportTicketCount { get; set; }
}

public class MyInfoItemExtended : MyInfoItem
{
    /// <summary>
    /// Starts as null despite its non-nullable type, so whoever builds the object has to assign it.
    /// </summary>
    public Dictionary<string, SiteUserFieldValueWithOptionsItem> AdditionalProperties { get; set; } = null!;
}
