/*
 * Declares fetching the refer-a-friend item and posting a referral by employee number, which
 * returns a list of audit entries.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.ReferAFriend;

namespace MineVik.Services.HttpClients.Abstract;

public interface IReferAFriendClient
{
    Task<ApiResponse<ReferAFriendItem>> GetReferAFriendItem();
    Task<ApiResponse<IEnumerable<AuditInformation>>> PostReferral(string employeeNumber);
}
