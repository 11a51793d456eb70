/*
 * Holds one message on a ticket: its body as plain text and as markup, the sender, source, ticket
 * id, UTC times and attachments.
 */
namespace MineVik.Api.Models.SupportTicket;

public class ConversationItem
{
    public string? BodyText { get; set; }
    public string? Body { get; set; }
    public long Id { get; set; }
    public string? FromText { get; set; }
    public string? From { get; set; }
    public string? Source { get; set; }
    public long TicketId { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }
    public List<AttachmentItem>? Attachments { get; set; }
}
