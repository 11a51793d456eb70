/*
 * Exchanges a claim key for its prize entry with a POST through the Post helper inherited from
 * ApiAdminClient, not ApiUserClient.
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

public class PrizeClaimClient : ApiAdminClient, IPrizeClaimClient
{
    public PrizeClaimClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The claim key itself is the request body, sent as a string, and the route keeps its trailing
    /// slash as given.
    /// </summary>
    public async Task<ApiResponse<PrizeEntry>> GetPrizeEntryAsync(string claimKey)
    {
        return await Post<ApiResponse<PrizeEntry>, string>("PrizeClaim/", claimKey);
    }
}
