/*
 * Describes one tier: its minimum and maximum approvals, payment per approval, and its type name
 * and friendly name.
 */
namespace MineVik.Api.Models.PerformanceTier
{
    public class PerformanceTierItem
    {
        public int MinApprovals { get; set; }
        public int MaxApprovals { get; set; }
        public decimal PaymentPerApproval { get; set; }
        public string PerformanceTierTypeName { get; set; }
        public string PerformanceTierTypeFriendlyName { get; set; }
    }
}
