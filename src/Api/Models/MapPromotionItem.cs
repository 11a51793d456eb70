/*
 * Describes one promotion payout by name, type code, month, year and amount.
 */
namespace MineVik.Api.Models;

public class MapPromotionItem
{
    public string PromotionName { get; set; }
    public string PromotionTypeCode { get; set; }
    public int PromotionMonth { get; set; }
    public int PromotionYear { get; set; }
    public decimal PromotionAmount { get; set; }
}
