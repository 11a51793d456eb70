/*
 * Declares one call that takes a return URL and returns a string wrapped in ApiResponse.
 */
using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface IRemoteLoginClient
{
    Task<ApiResponse<string>> AuthorizeTicketTally(string returnUrl);
}
