/*
 * Lists the question category choices as a tree of ChoiceItem.
 */
namespace MineVik.Api.Models.SupportTicket;

public class TicketFormFieldsItem
{
    public List<ChoiceItem>? QuestionCategories { get; set; }
}
