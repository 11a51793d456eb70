/*
 * Queries prize order status and sends redeem submissions, each method building one route and
 * passing it to the inherited Get or Patch helper.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.PrizeOrder;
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

public class PrizeOrderClient : ApiUserClient, IPrizeOrderClient
{
    public PrizeOrderClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The promotion group key name is added to the query string as it stands.
    /// </summary>
    public async Task<ApiResponse<PrizeOrderPromotionGroupStatusItem>> PromotionGroupStatus(string promotionGroupKeyName)
    {
        return await Get<ApiResponse<PrizeOrderPromotionGroupStatusItem>>("PrizeOrder/PromotionGroupStatus?promotionGroupKeyName=" + promotionGroupKeyName);
    }

    /// <summary>
    /// The Guid is written in its default hyphenated form, so the route ends in prizeOrderId=
    /// followed by 36 characters.
    /// </summary>
    public async Task<ApiResponse<PrizeOrderStatusItem>> GetStatus(Guid prizeOrderId)
    {
        return await Get<ApiResponse<PrizeOrderStatusItem>>("PrizeOrder/Status?prizeOrderId=" + prizeOrderId.ToString());
    }

    /// <summary>
    /// Sends the submission with PATCH and returns the non-generic ApiResponse, which carries no
    /// typed Data.
    /// </summary>
    public async Task<ApiResponse> PatchPrizeOrderRayBan(PrizeOrderRedeemSubmissionInflightTicketRayBan prizeOrderRedeemSubmission)
    {
        return await Patch<ApiResponse, PrizeOrderRedeemSubmissionInflightTicketRayBan>("PrizeOrder/RayBan", prizeOrderRedeemSubmission);
    }
}
