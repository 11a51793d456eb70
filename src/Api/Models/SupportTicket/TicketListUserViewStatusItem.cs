namespace MineVik.Api.Models.SupportTicket;

public class TicketListUserViewStatusItem
{
    public long Id { get; set; }
    public bool IsUnread { get; set; } = true;
    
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
