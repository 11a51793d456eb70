/*
 * Forms a tree of choices, each with its id, position, value, parent id and child choices.
 */
namespace MineVik.Api.Models.SupportTicket;

public class ChoiceItem
{
    public long Id { get; set; }
    public long Position { get; set; }
    public string? Value { get; set; }
    public long ParentChoiceId { get; set; }
    public List<ChoiceItem>? Choices { get; set; }
}
