/*
 * Card-application calls: the two reads return the API envelope directly, while the two posts wrap
 * it in ApiResponseWithDetails, which keeps the HTTP status and the raw body.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.ApplicationOrder;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client for card applications: form status, order, history and address verification.
/// </summary>
public interface IApplicationOrderClient
{
    Task<ApiResponse<ApplicationOrderFormStatusItem>> GetFormStatus();
    /// <summary>
    /// On an error status Response stays null, and the error envelope can still be read from
    /// RawResponse with TryParseErrorResponse.
    /// </summary>
    Task<ApiResponseWithDetails<ApiResponse<ApplicationOrderPlacedResultItem>>> PostApplicationOrder(ApplicationOrderSubmission applicationOrderSubmission);
    Task<ApiResponse<ApplicationOrderHistoryItem>> GetHistory();
    Task<ApiResponseWithDetails<ApiResponse<ApplicationOrderAddressVerificationItem>>> PostAddressVerification(ApplicationOrderSubmission applicationOrderSubmission);
}
