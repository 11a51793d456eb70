/*
 * Gets the refer-a-friend item and posts referrals through the inherited Get and Post helpers.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Services.HttpClients;
using MineVik.Api.Models;
using MineVik.Api.Models.ReferAFriend;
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

public class ReferAFriendClient : ApiUserClient, IReferAFriendClient
{
    public ReferAFriendClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// Returns the item inside ApiResponse without checking IsError.
    /// </summary>
    public async Task<ApiResponse<ReferAFriendItem>> GetReferAFriendItem()
    {
        return await Get<ApiResponse<ReferAFriendItem>>("ReferAFriend/GetReferAFriendItem");
    }

    /// <summary>
    /// The employee number is the whole request body as a string; the reply is a collection of
    /// AuditInformation inside ApiResponse.
    /// </summary>
    public async Task<ApiResponse<IEnumerable<AuditInformation>>> PostReferral(string employeeNumber)
    {
        return await Post<ApiResponse<IEnumerable<AuditInformation>>, string>("ReferAFriend/Referral", employeeNumber);
    }
}
