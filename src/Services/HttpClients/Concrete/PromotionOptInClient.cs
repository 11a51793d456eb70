/*
 * Reads and records promotion opt-in through the WithDetails variants of the inherited helpers, so
 * both calls return ApiResponseWithDetails around an ApiResponse.
 */
using MineVik.Api.Models;
using MineVik.Web.Shared.Data.Models;
using MineVik.Api.Models.PromotionOptIn;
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

public class PromotionOptInClient : ApiUserClient, IPromotionOptInClient
{
    public PromotionOptInClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// GET and POST share the Promotion/OptIn route; only the HTTP method decides whether the
    /// opt-in is read or recorded.
    /// </summary>
    public async Task<ApiResponseWithDetails<ApiResponse<PromotionOptInItem>>> GetOptIn()
    {
        return await GetWithDetails<ApiResponse<PromotionOptInItem>>("Promotion/OptIn");
    }

    /// <summary>
    /// The segment key name is sent as the string request body, not in the URL.
    /// </summary>
    public async Task<ApiResponseWithDetails<ApiResponse<PromotionOptInItem>>> PostOptIn(string segmentKeyName)
    {
        return await PostWithDetails<ApiResponse<PromotionOptInItem>, string>("Promotion/OptIn", segmentKeyName);
    }
}
