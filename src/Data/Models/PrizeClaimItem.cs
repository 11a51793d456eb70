/*
 * Holds a prize claim's start and end dates, prize value and claim key as plain data.
 */
using System;

namespace MineVik.Data.Models
{
  public class PrizeClaimItem
  {
    public System.DateTime StartDate { get; set; }
    public System.DateTime EndDate { get; set; }
    public decimal PrizeValue { get; set; }
    public string PrizeClaimKey { get; set; }
  }
}
