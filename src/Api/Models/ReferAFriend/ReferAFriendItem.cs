/*
 * Lists current and historical referrals, each starting as an empty list, plus a banned flag. Each
 * ReferralView tracks one referee's approvals, expiry, eligibility, payment and goal progress.
 */
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.ReferAFriend
{
    public class ReferAFriendItem
    {
        public IEnumerable<ReferralView> CurrentReferrals { get; set; } = new List<ReferralView>();
        public IEnumerable<ReferralView> HistoricalReferrals { get; set; } = new List<ReferralView>();
        public bool IsBanned { get; set; }
    }

    public class ReferralView
    {
        public string EmployeeNumber { get; set; }
        public string FirstName { get; set; } = "NA";
        public string Lastname { get; set; } = "NA";
        /// <summary>
        /// Computed on every read as Lastname, a comma and a space, then FirstName. With the
        /// defaults it gives "NA, NA".
        /// </summary>
        public string EmployeeName { get => Lastname + ", " + FirstName; }
        public int AppsApproved { get; set; }
        public DateTime ExpirationDate { get; set; }
        public bool IsEligible { get; set; }
        public DateTime? PaidDate { get; set; }
        public string RemainingText { get; set; }
        public string ProgressContainer { get; set; }
        public bool IsGoalMet { get; set; }
        public DateTime? GoalMetDate { get; set; }
    }
}
