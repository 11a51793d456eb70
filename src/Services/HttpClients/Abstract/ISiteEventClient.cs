/*
 * Declares one call that resolves a key string to a target URL string wrapped in ApiResponse.
 */
using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISiteEventClient
{
    Task<ApiResponse<string>> GetTargetUrlAsync(string seKey);
}
