namespace MineVik.Data.Models;

/// <summary>
/// Detailed qualification status of the program status item.
/// </summary>
public class QualificationStatusModal
{
}
