/*
 * Declares one call that returns the web portal's site nodes wrapped in ApiResponse.
 */
using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISiteNodeClient
{
    Task<ApiResponse<IEnumerable<SiteNodeItem>>> GetWebPortalNodes();
}
