/*
 * Fetches the list of field sales managers with one GET on a fixed route through the inherited Get
 * helper of ApiUserClient.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.MeetTheTeam;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class MeetTheTeamClient : ApiUserClient, IMeetTheTeamClient
{
    public MeetTheTeamClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The list arrives inside ApiResponse and is passed on unchanged, leaving any error check and
    /// unwrapping of Data to the caller.
    /// </summary>
    public async Task<ApiResponse<List<FieldSalesManagerItem>>> GetFieldSalesManagers()
    {
        return await Get<ApiResponse<List<FieldSalesManagerItem>>>("MeetTheTeam/FieldSalesManagers");
    }
}
