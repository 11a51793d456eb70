/*
 * Models a passport as sections, each pairing one performance tier with its stamps. A tier carries
 * its approval range, pay per approval, an optional achievement date and stamp, a current-tier
 * flag and an optional count toward the next tier. Both lists start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.Passport
{
    public class PassportItem
    {
        public decimal MaxEarnPerApproval { get; set; }
        /// <summary>
        /// Target-typed new() creates the empty list when the object is constructed.
        /// </summary>
        public List<PassportSectionItem> PassportSectionItems { get; set; } = new();
    }

    public class PassportSectionItem
    {
        public PassportPerformanceTierItem PassportPerformanceTier { get; set; }
        public List<StampItemLite> StampItems { get; set; } = new();
    }

    public class PassportPerformanceTierItem
    {
        public string PerformanceTierTypeName { get; set; }
        public string PerformanceTierTypeFriendlyName { get; set; }
        public int MinApprovals { get; set; }
        public int MaxApprovals { get; set; }
        public decimal PaymentPerApproval { get; set; }
        public DateTime? AchievementDate { get; set; }
        public StampItemLite LevelAchievedStampItem { get; set; }
        public bool IsCurrentTier { get; set; } = false;
        public int? ApprovalsForNextTier { get; set; } = null;
    }

    public class StampItemLite
    {
        public string PassportImageUrl { get; set; }
        public string PassportModalContent { get; set; }
        public DateTime DateAchieved { get; set; }
    }
}
