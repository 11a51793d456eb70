/*
 * Reports whether a promotion group is allowed and fully redeemed, and holds a sequence of its
 * prize order details.
 */
using MineVik.Api.Models.CMS;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.PrizeOrder
{
    public class PrizeOrderPromotionGroupStatusItem
    {
        public bool IsAllowed { get; set; }
        public bool HasRedeemedAll { get; set; }
        public IEnumerable<PrizeOrderDetailItem> PrizeOrderDetails { get; set; }
    }
}
