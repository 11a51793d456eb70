/*
 * Takes a satisfaction rating, with optional feedback text.
 */
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.SupportTicket;

public class CreateSatisfactionRatingSubmission
{
    [Required(ErrorMessage = "Rating is required")]
    public int Rating { get; set; }
    public string? Feedback { get; set; }
}
