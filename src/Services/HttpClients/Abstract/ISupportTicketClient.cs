/*
 * Declares support ticket calls: listing tickets and their per-user view statuses, reading one
 * ticket and the form fields, creating a ticket, replying, and rating satisfaction. Create and
 * reply take browser-selected files alongside the submission.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.SupportTicket;
using MineVik.Data.Models;
using Microsoft.AspNetCore.Components.Forms;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISupportTicketClient
{
    /// <summary>
    /// The payload type is nullable inside the ApiResponse, as in every get method of this
    /// interface.
    /// </summary>
    Task<ApiResponse<List<TicketListItem>?>> GetSupportTicketListAsync();

    Task<ApiResponse<List<TicketListUserViewStatusItem>?>> GetSupportTicketListUserViewStatusesAsync();

    Task<ApiResponse<TicketDetailItem?>> GetSupportTicketAsync(long supportTicketId);

    Task<ApiResponse<TicketDetailItem>> PostSupportTicketAsync(CreateTicketSubmission createTicketSubmission,
        List<IBrowserFile> files);

    Task<ApiResponse<TicketFormFieldsItem?>> GetSupportTicketFormFieldsAsync();
    Task<ApiResponse> PostSupportTicketReply(long supportTicketId, CreateReplySubmission createReplySubmisison, List<IBrowserFile> files);
    Task<ApiResponse> PostSupportTicketSatisfactionRating(long supportTicketId, CreateSatisfactionRatingSubmission createSatisfactionRatingSubmission);
}
