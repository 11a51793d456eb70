using MineVik.Web.Shared.Data.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace MineVik.Api.Models.PrizeOrder
{
    /// <summary>
    /// Shared shipping fields. Each property is virtual so the subclasses can add Required and
    /// format rules. The limits are character counts, so State allows 2 and ZipCode 10.
    /// </summary>
    public class PrizeOrderRedeemSubmissionBase
    {
        public const int AddressLineMaxLength = 255;
        public const int CityMaxLength = 100;
        public const int StateMaxLength = 2;
        public const int ZipCodeMaxLength = 10;
        public const int LensColorMaxLength = 255;
        public const int PhoneNumberMaxLength = 50;
        public const int EmailAddressMaxLength = 100;
        public const int CountryMaxLength = 255;

        public virtual Guid PrizeOrderId { get; set; }
        [MaxLength(AddressLineMaxLength)]
        public virtual string Address1 { get; set; }
        [MaxLength(AddressLineMaxLength)]
        public virtual string Address2 { get; set; }
        [MaxLength(CityMaxLength)]
        public virtual string City { get; set; }
        [MaxLength(StateMaxLength)]
        public virtual string State { get; set; }
        [MaxLength(ZipCodeMaxLength)]
        public virtual string ZipCode { get; set; }
        [MaxLength(LensColorMaxLength)]
        public virtual string LensColor { get; set; }
        /// <summary>
        /// Carries no length limit here, and PhoneNumberMaxLength is not applied.
        /// </summary>
        public virtual string PhoneNumber { get; set; }
        [MaxLength(EmailAddressMaxLength)]
        public virtual string EmailAddress { get; set; }
        [MaxLength(AddressLineMaxLength)]
        public virtual string Address3 { get; set; }
        [MaxLength(AddressLineMaxLength)]
        public virtual string Address4 { get; set; }
        [MaxLength(CountryMaxLength)]
        public virtual string Country { get; set; }
    }

    /// <summary>
    /// Domestic shipping form. State must be two letters.
    /// </summary>
    public class PrizeOrderRedeemSubmissionInflightTicketRayBan : PrizeOrderRedeemSubmissionBase
    {
        private const string RequiredDisplay = "*Required";
        [Required(ErrorMessage = RequiredDisplay)]
        public override string Address1 { get; set; }
        [Required(ErrorMessage = RequiredDisplay)]
        public override string City { get; set; }
        [Required(ErrorMessage = RequiredDisplay)]
        [RegularExpression("^[A-Za-z]{2}$", ErrorMessage = "Check State")]
        public override string State { get; set; }
        /// <summary>
        /// Accepts "12345" or "12345-6789"; the inherited MaxLength of 10 fits both.
        /// </summary>
        [Required(ErrorMessage = RequiredDisplay)]
        [RegularExpression("^[0-9]{5}(?:-[0-9]{4})?$", ErrorMessage = "Check Zipcode")]
        public override string ZipCode { get; set; }
        /// <summary>
        /// RegularExpression must match the whole value, so "x555-1234" fails although it contains
        /// "555-1234".
        /// </summary>
        [Required(ErrorMessage = RequiredDisplay)]
        [RegularExpression(@"((\(\d{3}\) ?)|(\d{3}-))?\d{3}-\d{4}", ErrorMessage = "Phone format should be xxx-xxx-xxxx ")]
        public override string PhoneNumber { get; set; }
    }

    /// <summary>
    /// International form. State is not required, and ZipCode takes the letters, digits, spaces and
    /// hyphens of foreign postal codes, up to 10 characters. The email must be present and in a
    /// valid format.
    /// </summary>
    public class PrizeOrderRedeemSubmissionInternational : PrizeOrderRedeemSubmissionBase
    {
        [Required(ErrorMessage = "Address is required")]
        public override string Address1 { get; set; }
        [Required(ErrorMessage = "City is required")]
        public override string City { get; set; }
        [Required(ErrorMessage = "Zipcode is required")]
        [RegularExpression("^[A-Za-z0-9 -]+$", ErrorMessage = "Check Zipcode")]
        public override string ZipCode { get; set; }
        [Required(ErrorMessage = "Phone is required")]
        public override string PhoneNumber { get; set; }
        [Required(ErrorMessage = "Email is required")]
        [EmailAddress(ErrorMessage = "Check email format")]
        public override string EmailAddress { get; set; }
        [Required(ErrorMessage = "Country is required")]
        public override string Country { get; set; }
    }
}
