/*
 * Holds a ticket field's tree of choices and its dependent fields, with its UTC creation and
 * update times.
 */
namespace MineVik.Api.Models.SupportTicket;

public class TicketFieldDetailItem
{
    public long Id { get; set; }
    public List<ChoiceItem>? Choices { get; set; }
    public List<TicketDependentFieldItem>? DependentFields { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }
}
