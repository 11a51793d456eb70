/*
 * Reports the gift total for the current period and that period's month detail. It also holds a
 * per-month history list and year-to-date and lifetime totals, all set by the caller.
 */
using System.Collections.Generic;

namespace MineVik.Api.Models.GiftCardApi
{
    public class GiftCardSummaryResponse
    {
        public int CurrentPeriodMonth { get; set; }
        public int CurrentPeriodYear { get; set; }
        public decimal CurrentPeriodTotal { get; set; }
        public GiftCardSummaryMonthItem CurrentPeriodDetails { get; set; }
        public List<GiftCardSummaryMonthItem> GiftHistory { get; set; }
        public decimal YtdTotal { get; set; }
        public decimal LifeTimeTotal { get; set; }
    }
}
