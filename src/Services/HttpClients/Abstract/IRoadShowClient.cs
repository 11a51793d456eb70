/*
 * Declares road show calls: a schedule optionally filtered by hub id (null by default), redirect
 * dropdown items, and sign-in or delete by event id.
 */
using MineVik.Api.Models;
using MineVik.Data.Models;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface IRoadShowClient
{
    Task<ApiResponse<IEnumerable<RoadShowEventItem>>> GetSchedule(string? hubId = null);
    Task<ApiResponse<IEnumerable<DropDownListItem>>> GetRedirect();
    Task<ApiResponse> PostSignIn(Guid eventId);
    Task<ApiResponse> Delete(Guid eventId);
}
