/*
 * Fetches the prize claim key for a campaign with one GET through the inherited Get helper of
 * ApiUserClient.
 */
using MineVik.Api.Models;
using MineVik.Data.Models;
using MineVik.Services.HttpClients.Abstract;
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

public class PrizeClaimUserClient : ApiUserClient, IPrizeClaimUserClient
{
    public PrizeClaimUserClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The campaign key name becomes the last path segment as given, and the result is
    /// PrizeClaimItem itself rather than an ApiResponse, so there is no IsError to check.
    /// </summary>
    public async Task<PrizeClaimItem> GetUserPrizeClaimKey(string campaignKeyName)
    {
        return await Get<PrizeClaimItem>("PrizeClaimKey/" + campaignKeyName);
    }
}
