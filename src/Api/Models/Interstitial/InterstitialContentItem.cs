/*
 * Holds four interstitial shapes. A request carries a path, trigger type and login return URL. A
 * result carries redirect and content flags and a SiteContentItem. A second request names one
 * interstitial, and content settings hold the view counts.
 */
namespace MineVik.Api.Models.Interstitial
{
    public class InterstitialContentItem
    {
        public string InterstitialName { get; set; }
        public bool HideContinueButton { get; set; }
        public string SiteContentHttpFriendlyName { get; set; }
        public int UserViewCount { get; set; }
        public int MaxViews { get; set; }
    }

    public class InterstitialRequest
    {
        public string Path { get; set; }
        public string TriggerType { get; set; }
        public string LoginReturnUrl { get; set; }
    }

    public class InterstitialItem
    {
        public string InterstitialName { get; set; }
        public bool HasRedirect { get; set; }
        public string RedirectUrl { get; set; }
        public string InterstitialType { get; set; }
        public bool HasContent { get; set; }
        /// <summary>
        /// Fully qualified because this namespace has no using for MineVik.Api.Models.CMS.
        /// </summary>
        public MineVik.Api.Models.CMS.SiteContentItem Content { get; set; }
    }

    public class InterstitialContentRequest
    {
        public string InterstitialName { get; set; }
    }
}
