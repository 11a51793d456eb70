/*
 * Describes a promotion's opt-in segment: its key name and date window, whether the user is in it
 * or on leave, and whether the period is open. It also holds a toast, a message and content.
 */
using System;
using MineVik.Api.Models.CMS;

namespace MineVik.Api.Models.PromotionOptIn
{
    public class PromotionOptInItem
    {
        public string PromotionName { get; set; }
        public string OptInSegmentKeyName { get; set; }
        public DateTime OptInSegmentDateStart { get; set; }
        public DateTime OptInSegmentDateEnd { get; set; }
        public bool IsUserInOptInSegment { get; set; }
        public bool IsUserOnLeave { get; set; }
        public ToastItem Toast { get; set; }
        public bool IsOptInPeriodOpen { get; set; }
        public string Message { get; set; }
        public SiteContentItem Content { get; set; }
    }
}
