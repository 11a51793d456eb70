/*
 * Repeats the GiftCardItemResponse fields with VendorId made nullable. It adds campaign names,
 * card type, claim button texts and URL, a redeem-by date, a vendor background color and a list of
 * vendor options. GiftCardResultModelV2 pairs an entry id with a vendor-selection flag that
 * defaults to false.
 */
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.GiftCardApi
{
    public class GiftCardItemResponseV2
    {
        public Guid Id { get; set; }
        public string EmployeeFirstName { get; set; }
        public string EmployeeLastName { get; set; }
        public string EmployeeNumber { get; set; }
        public string EmailAddress { get; set; }
        public DateTime ImportTimestamp { get; set; }
        public int CampaignId { get; set; }
        public decimal CardAmount { get; set; }
        /// <summary>
        /// Nullable here but not in GiftCardItemResponse, so code that maps one type to the other
        /// must handle the null case.
        /// </summary>
        public int? VendorId { get; set; }
        public DateTime? RedeemedOn { get; set; }
        public string CardCode { get; set; }
        public string CardNumber { get; set; }
        public string CardPin { get; set; }
        public string CampaignName { get; set; }
        public string CampaignDisplayName { get; set; }
        public string CardType { get; set; }
        public string CardGoTo { get; set; }
        public string ClaimBtnMainText { get; set; }
        public string ClaimBtnSubText { get; set; }
        public string ClaimUrl { get; set; }
        public DateTime? RedeemByDate { get; set; }
        public string VendorDisplayBackgroundColor { get; set; }
        /// <summary>
        /// Starts as an empty list, so it can be enumerated without a null check unless a caller
        /// assigns null.
        /// </summary>
        public List<VendorOption> VendorOptions { get; set; } = new List<VendorOption>();
    }

    public class GiftCardResultModelV2
    {
        public Guid Id { get; set; }
        public bool VendorSelectionNeeded { get; set; } = false;
    }
}
