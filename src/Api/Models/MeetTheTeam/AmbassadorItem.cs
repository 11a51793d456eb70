/*
 * Holds one person's first and last name, station code and location.
 */
namespace MineVik.Api.Models.MeetTheTeam
{
    public class AmbassadorItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StationCode { get; set; }
        public string Location { get; set; }
    }
}
