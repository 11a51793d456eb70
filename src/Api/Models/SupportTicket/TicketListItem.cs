namespace MineVik.Api.Models.SupportTicket;

public class TicketListItem
{
    public long Id { get; set; }
    public string? Status { get; set; }
    public string? DescriptionText { get; set; }
    public string? Description { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }
    public bool IsUnread { get; set; } = true;
    public List<string>? ResponseActions { get; set; }
    public SurveyQuestionItem? SurveyQuestion { get; set; }
    
    /// <summary>
    /// Can be null, indicating the agent has never replied.
    /// This value is null rather than DateTime.MinValue so it is obvious there were no replies
    /// </summary>
    public DateTime? DateAgentLastReplied { get; set; }
    /// <summary>
    /// Non-nullable here, unlike the other ticket models, so "never viewed" shows up as
    /// DateTime.MinValue.
    /// </summary>
    public DateTime DateUserLastViewed { get; set; }
    
}
