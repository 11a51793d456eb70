/*
 * Describes a dependent ticket field by its id and name, its label and customer label, its level,
 * the ticket field id it belongs to and its UTC times.
 */
namespace MineVik.Api.Models.SupportTicket;

public class TicketDependentFieldItem
{
    public long Id { get; set; }
    public string? Name { get; set; }
    public string? Label { get; set; }
    public string? LabelForCustomers { get; set; }
    public long Level { get; set; }
    public long TicketFieldId { get; set; }
    public DateTime UtcCreatedAt { get; set; }
    public DateTime UtcUpdatedAt { get; set; }
}
