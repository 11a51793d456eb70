/*
 * Holds the fields of one registration attempt: employee, hub, airline and job codes, credentials
 * and contact details. A shorter submission carries an email, a phone, an SMS flag and a string
 * dictionary of extra properties.
 */
using System.Collections.Generic;

namespace MineVik.Api.Models.Registration
{
    public class RegistrationAttempt
    {
        public string EmployeeNumber { get; set; }
        public string HubId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AirlineCode { get; set; }
        public int JobCodeId { get; set; }
        public string JobCode { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public bool SMS { get; set; }
        public string PhoneNumber { get; set; }
        public string AirlineCodeOriginal { get; set; }
        public string JobCodeInternal { get; set; }
        public bool IsInternational { get; set; }
        public string ChannelName { get; set; }
        public string VendorCode { get; set; }
    }

    public class RegistrationSubmission
    {
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public bool SMS { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless assigned, and readers must check for null
        /// before lookups.
        /// </summary>
        public Dictionary<string, string> AdditionalProperties { get; set; }
    }
}
