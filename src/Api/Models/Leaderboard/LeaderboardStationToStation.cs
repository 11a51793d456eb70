/*
 * Holds a leaderboard for one cup category as of a date. Its rankings list gives each entry's hub
 * display id, approved application count and rank.
 */
using MineVik.Enums;
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.Leaderboard
{
    public class LeaderboardStationToStation
    {
        public DateTime DateValid { get; set; }
        public string CupCategory { get; set; }
        public List<LeaderboardStationToStationRanking> Rankings { get; set; }
    }

    public class LeaderboardStationToStationRanking
    {
        public string DisplayHubId { get; set; }
        public int ApprovedApplications { get; set; }
        public int Rank { get; set; }
    }
}
