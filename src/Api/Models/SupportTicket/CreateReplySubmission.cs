/*
 * Takes the body of a reply to a ticket.
 */
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.SupportTicket;

public class CreateReplySubmission
{
    /// <summary>
    /// The MaxLength check below uses this limit, so a body of 500 characters passes and 501 fails.
    /// </summary>
    public const int ReplyBodyMaxLength = 500;
    
    [Required(ErrorMessage = "Reply body is required")]
    [MaxLength(ReplyBodyMaxLength)]
    public string Body { get; set; } = null!;
}
