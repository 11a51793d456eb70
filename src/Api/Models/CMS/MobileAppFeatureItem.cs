/*
 * Holds one feature's caption text and image URL.
 */
namespace MineVik.Api.Models.CMS
{
    public class MobileAppFeatureItem
    {
        public string Text { get; set; }
        public string ImageUrl { get; set; }
    }
}
