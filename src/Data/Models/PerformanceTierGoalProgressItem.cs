using System;

namespace MineVik.Data.Models;

/// <summary>
/// Year-to-date approval progress for one tier goal. IsAlreadyMet is a stored flag and is not
/// computed from the counts here.
/// </summary>
public class PerformanceTierGoalProgressItem
{
  public int Year { get; set; }
  public Guid PerformanceTierGoalId { get; set; }
  public string GoalTierName { get; set; }
  public int ApprovalToMeetGoal { get; set; }
  public bool IsAlreadyMet { get; set; }
  public int YearToDateApproved { get; set; }
  public int MinApprovals { get; set; }
  public int MaxApprovals { get; set; }
  
  // payment per approval is the payment that a teammember earns based on the number of applications they approve
  public decimal PaymentPerApproval { get; set; }
}
