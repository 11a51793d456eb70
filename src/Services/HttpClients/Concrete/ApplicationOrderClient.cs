/*
 * Exposes the application-order endpoints as typed calls through the base aliased from
 * ApiUserClient. The two reads use the inherited Get. Both submissions use PostWithDetails, whose
 * result nests the ApiResponse inside ApiResponseWithDetails, so callers unwrap one more level
 * than for the reads. The same ApplicationOrderSubmission type feeds both the order post and the
 * address check.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.ApplicationOrder;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class ApplicationOrderClient : ApplicationHttpClientHelper, IApplicationOrderClient
    {
        public ApplicationOrderClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<ApplicationOrderFormStatusItem>> GetFormStatus()
        {
            return await Get<ApiResponse<ApplicationOrderFormStatusItem>>("ApplicationOrder/FormStatus");
        }

        public async Task<ApiResponseWithDetails<ApiResponse<ApplicationOrderPlacedResultItem>>> PostApplicationOrder(ApplicationOrderSubmission applicationOrderSubmission)
        {
            return await PostWithDetails<ApiResponse<ApplicationOrderPlacedResultItem>, ApplicationOrderSubmission>("ApplicationOrder", applicationOrderSubmission);
        }

        public async Task<ApiResponse<ApplicationOrderHistoryItem>> GetHistory()
        {
            return await Get<ApiResponse<ApplicationOrderHistoryItem>>("ApplicationOrder/History");
        }

        /// <summary>
        /// This takes the same submission type as PostApplicationOrder, so one populated submission
        /// can be sent to both endpoints.
        /// </summary>
        public async Task<ApiResponseWithDetails<ApiResponse<ApplicationOrderAddressVerificationItem>>> PostAddressVerification(ApplicationOrderSubmission applicationOrderSubmission)
        {
            return await PostWithDetails<ApiResponse<ApplicationOrderAddressVerificationItem>, ApplicationOrderSubmission>("ApplicationOrder/AddressVerification", applicationOrderSubmission);

        }
    }
}
