/*
 * Wraps the loyalty-promotion endpoints through the ApiUserClient-based helper: a status read, a
 * fee reimbursement submission and an attestation post. Each method forwards a fixed relative path
 * to the inherited Get or Post and returns its ApiResponse as received.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.AviatorLoyaltyPromotion;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class AviatorLoyaltyPromotionClient : ApplicationHttpClientHelper, IAviatorLoyaltyPromotionClient
    {
        public AviatorLoyaltyPromotionClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<AviatorLoyaltyPromotionStatusItem>> GetStatus()
        {
            return await Get<ApiResponse<AviatorLoyaltyPromotionStatusItem>>("AviatorLoyaltyPromotion/Status");
        }

        public async Task<ApiResponse<AviatorLoyaltyPromotionFeeReimbursementResult>> PostFeeReimbursementRequest(AviatorLoyaltyPromotionFeeReimbursementSubmission feeReimbursementSubmission)
        {
            return await Post<ApiResponse<AviatorLoyaltyPromotionFeeReimbursementResult>, AviatorLoyaltyPromotionFeeReimbursementSubmission>("AviatorLoyaltyPromotion/FeeReimbursementRequest", feeReimbursementSubmission);
        }

        /// <summary>
        /// No caller input is taken. The body argument is fixed to string.Empty, and the result is
        /// the non-generic ApiResponse.
        /// </summary>
        public async Task<ApiResponse> PostAttestation()
        {
           return await Post<ApiResponse, string>("AviatorLoyaltyPromotion/Attestation", string.Empty);
        }
    }
}
