/*
 * Describes one gift card entry: the employee's name, number and email, when it was imported, its
 * campaign, amount and vendor, an optional redemption time, and the card's code, number and pin.
 */
using System;

namespace MineVik.Api.Models.GiftCardApi
{
    public class GiftCardItemResponse
    {
        public Guid Id { get; set; }
        public string EmployeeFirstName { get; set; }
        public string EmployeeLastName { get; set; }
        public string EmployeeNumber { get; set; }
        public string EmailAddress { get; set; }
        public DateTime ImportTimestamp { get; set; }
        public int CampaignId { get; set; }
        public decimal CardAmount { get; set; }
        public int VendorId { get; set; }
        public DateTime? RedeemedOn { get; set; }
        public string CardCode { get; set; }
        public string CardNumber { get; set; }
        public string CardPin { get; set; }
    }
}
