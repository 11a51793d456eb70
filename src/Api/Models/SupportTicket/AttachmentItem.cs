namespace MineVik.Api.Models.SupportTicket;

/// <summary>
/// A file attached to a ticket or a conversation entry.
/// </summary>
public class AttachmentItem
{
}
