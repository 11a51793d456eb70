/*
 * Carries a message's headline and body in plain and HTML forms, a flag for whether one exists,
 * and two per-channel enable flags.
 */
namespace MineVik.Api.Models.CMS
{
    public class ScheduledMessageItem
    {
        public bool HasScheduledMessage { get; set; }
        public string Headline { get; set; }
        public string BodyCopy { get; set; }
        public string HeadlineHtml { get; set; }
        public string BodyCopyHtml { get; set; }
        public bool IsMobileAppEnabled { get; set; }
        public bool IsBcusUserPortalEnabled { get; set; }
    }
}
