using MineVik.Api.Models;
using MineVik.Api.Models.MeetTheTeam;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that lists the field sales managers.
/// </summary>
public interface IMeetTheTeamClient
{
    Task<ApiResponse<List<FieldSalesManagerItem>>> GetFieldSalesManagers();
}
