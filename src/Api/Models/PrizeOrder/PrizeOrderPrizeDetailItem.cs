/*
 * Holds a prize's display name and image URL.
 */
namespace MineVik.Api.Models.PrizeOrder
{
    public class PrizeOrderPrizeDetailItem
    {
        public string DisplayName { get; set; }
        public string ImageUrl { get; set; }
    }
}
