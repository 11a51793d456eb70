/*
 * Records one audit result for a referee: its id, reason, display message, error flag and
 * ReferralAuditType.
 */
using System;
using MineVik.Enums;

namespace MineVik.Api.Models.ReferAFriend
{
    public class AuditInformation
    {
        public Guid AuditID { get; set; }
        public string Referee { get; set; }
        public string Reason { get; set; }
        public string DisplayMessage { get; set; }
        public bool IsError { get; set; }
        public ReferralAuditType AuditType { get; set; }
    }
}
