/*
 * Pairs a required gift card entry id with an optional vendor id.
 */
using System;

namespace MineVik.Api.Models.GiftCardApi
{
    public class GiftCardSelectVendorModel
    {
        [System.ComponentModel.DataAnnotations.Required]
        public Guid GiftCardEntryId { get; set; }
        public int? VendorId { get; set; }
    }
}
