/*
 * Takes a new ticket's category, an optional subcategory and a description.
 */
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.SupportTicket;

public class CreateTicketSubmission
{
    /// <summary>
    /// The MaxLength check on Description uses this limit: 500 characters pass and 501 fail.
    /// </summary>
    public const int DescriptionMaxLength = 500;
    
    [Required(ErrorMessage = "Question Category is required")]
    public string QuestionCategory { get; set; } = null!;

    /// <summary>
    /// Starts as an empty string rather than null and has no Required check, so it can be left out.
    /// </summary>
    public string QuestionSubcategory { get; set; } = string.Empty;

    [Required(ErrorMessage = "Description is required")]
    [MaxLength(DescriptionMaxLength)]
    public string Description { get; set; } = null!;
}
