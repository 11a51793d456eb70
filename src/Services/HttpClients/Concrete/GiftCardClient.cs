/*
 * Wraps the gift card endpoints through the ApiUserClient-based helper using three HTTP verbs. GET
 * reads the list and the summary, PATCH chooses a redemption vendor, and DELETE removes one entry.
 * Each method returns the ApiResponse from the inherited call unchanged.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.GiftCardApi;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API generated client
    public class GiftCardClient : ApplicationHttpClientHelper, IGiftCardClient
    {

        public GiftCardClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<IEnumerable<GiftCardItemResponseV2>>> GetGiftCards()
        {
            return await Get<ApiResponse<IEnumerable<GiftCardItemResponseV2>>>("GiftCard/GiftCards");
        }

        public async Task<ApiResponse<GiftCardItemResponseV2>> PatchGiftCardRedemption(GiftCardSelectVendorModel giftCardSelectVendorModel)
        {
            return await Patch<ApiResponse<GiftCardItemResponseV2>, GiftCardSelectVendorModel>("GiftCard/GiftCard/Redemption", giftCardSelectVendorModel);
        }

        /// <summary>
        /// The entry id goes into the path in Guid's default hyphenated format. No body is passed.
        /// </summary>
        public async Task<ApiResponse> DeleteGiftCard(Guid giftCardEntryId)
        {
            return await Delete<ApiResponse>($"GiftCard/GiftCard/{giftCardEntryId}");
        }

        public async Task<ApiResponse<GiftCardSummaryResponse>> GetSummary()
        {
            return await Get<ApiResponse<GiftCardSummaryResponse>>("GiftCard/Summary");
        }
    }
}
