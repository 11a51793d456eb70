/*
 * Models one month's summary: month and year numbers, a list of named amounts and a total. The
 * total is a stored field and is not computed from the details.
 */
using System.Collections.Generic;

namespace MineVik.Api.Models.GiftCardApi
{
    public class GiftCardSummaryMonthDetailItem
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }

    public class GiftCardSummaryMonthItem
    {
        public int SummaryMonth { get; set; }
        public int SummaryYear { get; set; }
        public List<GiftCardSummaryMonthDetailItem> SummaryDetails { get; set; }
        public decimal SummaryTotal { get; set; }
    }
}
