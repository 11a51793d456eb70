/*
 * Reads the road show schedule and redirect list and signs in to or deletes events, each method
 * building a route and handing it to one inherited helper.
 */
using MineVik.Api.Models;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Data.Models;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class RoadShowClient : ApiUserClient, IRoadShowClient
{
    public RoadShowClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// A null, empty or whitespace hubId asks for the unfiltered schedule; otherwise it is appended
    /// as given, so hubId "7" gives RoadShow/Schedule?hubId=7.
    /// </summary>
    public async Task<ApiResponse<IEnumerable<RoadShowEventItem>>> GetSchedule(string hubId = null)
    {
        var url = "RoadShow/Schedule";
        if (!string.IsNullOrWhiteSpace(hubId))
        {
            url += $"?hubId={hubId}";
        }
        return await Get<ApiResponse<IEnumerable<RoadShowEventItem>>>(url);
    }

    public async Task<ApiResponse<IEnumerable<DropDownListItem>>> GetRedirect()
    {
        return await Get<ApiResponse<IEnumerable<DropDownListItem>>>("RoadShow/Redirect");
    }

    public async Task<ApiResponse> PostSignIn(Guid eventId)
    {
        // The event id travels in the query string and the body is null, so the id is the only
        // data sent.
        return await Post<ApiResponse, object>($"RoadShow/SignIn?eventId={eventId}", null);
    }

    public async Task<ApiResponse> Delete(Guid eventId)
    {
        // Deletion also passes the event id as a query parameter rather than a path segment.
        var url = $"RoadShow/Delete?eventId={eventId}";
        return await Delete<ApiResponse>(url);
    }
}
