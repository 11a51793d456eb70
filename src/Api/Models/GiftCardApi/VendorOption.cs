/*
 * Describes one vendor choice by its id, image and name.
 */
namespace MineVik.Api.Models.GiftCardApi
{
    public class VendorOption
    {
        public int VendorId { get; set; }
        public string VendorImage { get; set; }
        public string VendorName { get; set; }
    }
}
