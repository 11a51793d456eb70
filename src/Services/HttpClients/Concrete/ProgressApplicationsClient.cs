/*
 * Fetches the progress applications item with a single GET on a fixed route through the inherited
 * Get helper.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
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

public class ProgressApplicationsClient : ApiUserClient, IProgressApplicationsClient
{
    public ProgressApplicationsClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The result is ProgressApplicationsItem itself rather than an ApiResponse, so there is no
    /// IsError wrapper to check here.
    /// </summary>
    public async Task<ProgressApplicationsItem> GetProgressApplicationsAsync()
    {
        return await Get<ProgressApplicationsItem>("ProgressApplications/GetProgressApplications");
    }
}
