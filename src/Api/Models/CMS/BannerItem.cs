/*
 * Carries one banner's desktop and mobile image paths, click link, alternate text, link target and
 * sort position.
 */
namespace MineVik.Api.Models.CMS
{
    public class BannerItem
    {
        public string ImageLocation { get; set; }
        public string MobileImageLocation { get; set; }
        public string ClickLink { get; set; }
        public string AlternateText { get; set; }
        public string Target { get; set; }
        public int SortOrder { get; set; }
    }
}
