/*
 * Describes one banner as a flat record: its id and name, channel and tier names, image and link
 * fields, an active flag with optional start and end dates, and creation and update times.
 */
using System;

namespace MineVik.Api.Models.CMS.Migration.WinForm
{
    public class BannerListItem
    {
        public Guid BannerId { get; set; }
        public string Name { get; set; }
        public string ChannelName { get; set; }
        public string PerformanceTierTypeFriendlyName { get; set; }
        public string ImageLocation { get; set; }
        public string ClickLink { get; set; }
        public string AlternateText { get; set; }
        public string Target { get; set; }
        public bool IsActive { get; set; }
        public int SortOrder { get; set; }
        /// <summary>
        /// Both DateActive and DateInactive are nullable, so either can be absent.
        /// </summary>
        public DateTime? DateActive { get; set; }
        public DateTime? DateInactive { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateUpdated { get; set; }
        public string MobileImageLocation { get; set; }
    }
}
