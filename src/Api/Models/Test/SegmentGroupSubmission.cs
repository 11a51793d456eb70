/*
 * Names a segment group by key, with a start date and a stop date.
 */
namespace MineVik.Api.Models.Test;

public class SegmentGroupSubmission
{
    public string KeyName { get; set; } = null!;
    public DateTime DateStart { get; set; }
    public DateTime DateStop { get; set; }
}
