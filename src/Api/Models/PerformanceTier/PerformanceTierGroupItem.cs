/*
 * Describes one channel's tier group: its name, start and end dates, its tiers and an index for
 * the current tier.
 */
using MineVik.Api.Models.CMS;
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.PerformanceTier
{
    public class PerformanceTierGroupItem
    {
        public string ChannelName { get; set; }
        public string PerformanceTierGroupName { get; set; }
        public DateTime PerformanceTierDateStart { get; set; }
        public DateTime PerformanceTierDateEnd { get; set; }
        /// <summary>
        /// Starts as an empty HashSet. PerformanceTierItem does not override equality, so adding
        /// the same instance twice keeps only one copy.
        /// </summary>
        public ICollection<PerformanceTierItem> PerformanceTiers { get; set; } = new HashSet<PerformanceTierItem>();
        public int CurrentPerformanceTierIndex { get; set; }
    }
}
