namespace MineVik.Api.Models.SupportTicket;

public class TicketDetailItem
{
    public long Id { get; set; }
    public string? Status { get; set; }
    public string? DescriptionText { get; set; }
    public string? Description { get; set; }
    public string? Category { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }
    /// <summary>
    /// Starts as unread until the server sets the flag otherwise.
    /// </summary>
    public bool IsUnread { get; set; } = true;
    public List<AttachmentItem>? Attachments { get; set; }
    public List<ConversationItem>? Conversations { get; set; }
    public List<string>? ResponseActions { get; set; }
    public SurveyQuestionItem? SurveyQuestion { get; set; }
    
    /// <summary>
    /// Can be null, indicating the agent has never replied.
    /// This value is null rather than DateTime.MinValue so it is obvious there were no replies
    /// </summary>
    public DateTime? DateAgentLastReplied { get; set; }
    /// <summary>
    /// Can be null to differentiate between something that has never been viewed and something that has been viewed
    /// </summary>
    public DateTime? DateUserLastViewed { get; set; }
    
}
