/*
 * Describes one numbered code's state: played, winner and error flags, plus its prize text and
 * image URL.
 */
namespace MineVik.Api.Models.Game
{
    public class Code
    {
        public int CodeNumber { get; set; }
        public bool IsPlayed { get; set; }
        public bool IsWinner { get; set; }
        public bool IsError { get; set; }
        public string PrizeText { get; set; }
        public string PrizeImageUrl { get; set; }
    }
}
