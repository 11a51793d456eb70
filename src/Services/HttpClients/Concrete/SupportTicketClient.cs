/*
 * A client for the support ticket routes. The ticket list, the per-user view statuses, a single
 * ticket and the form fields are read through the inherited Get helper, and the satisfaction
 * rating is sent through Post. Creating a ticket and replying to one build multipart bodies, copy
 * each attached browser file into memory, and post them with the raw HttpClient. Those two methods
 * return null on a 204 No Content response and on any exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using MineVik.Api.Models;
using MineVik.Api.Models.SupportTicket;
using MineVik.Data.Models;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Concrete;

public class SupportTicketClient : ApiUserClient, ISupportTicketClient
{
  public SupportTicketClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }

  public async Task<ApiResponse<List<TicketListItem>>> GetSupportTicketListAsync()
  {
    var response = await Get<ApiResponse<List<TicketListItem>>>("SupportTicket/List");
    return response;
  }
  
  public async Task<ApiResponse<List<TicketListUserViewStatusItem>>> GetSupportTicketListUserViewStatusesAsync()
  {
    var response = await Get<ApiResponse<List<TicketListUserViewStatusItem>>>("SupportTicket/List/UserViewStatuses");
    return response;
  }
  
  public async Task<ApiResponse<TicketDetailItem>> GetSupportTicketAsync(long supportTicketId)
  {
    var response = await Get<ApiResponse<TicketDetailItem>>($"SupportTicket/{supportTicketId}");
    return response;
  }

  public async Task<ApiResponse<TicketDetailItem>> PostSupportTicketAsync(CreateTicketSubmission createTicketSubmission, List<IBrowserFile> files)
  {
    try
    {
      // A null subcategory is sent as an empty string. A null category or description makes
      // StringContent throw, and the catch turns that into null.
      var formContent = new MultipartFormDataContent();
      formContent.Add(new StringContent(createTicketSubmission.QuestionCategory), "questioncategory");
      formContent.Add(new StringContent(createTicketSubmission.QuestionSubcategory ?? string.Empty), "questionsubcategory");
      formContent.Add(new StringContent(createTicketSubmission.Description), "description");

      for (var i = 0; i < files.Count; i++)
      {
        var file = files[i];

        // OpenReadStream refuses a file larger than 20 × 1024 × 1024 = 20,971,520 bytes by
        // throwing. The catch then returns null for the whole submission.
        var stream = file.OpenReadStream(20 * 1024 * 1024);
        var ms = new MemoryStream();
        // Each file is buffered whole in memory for ByteArrayContent. All files share the "files"
        // key, so the server receives them as one list.
        await stream.CopyToAsync(ms);
        stream.Close();

        var content = new ByteArrayContent(ms.ToArray());
        content.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);
        formContent.Add(content, "files", file.Name);
      }

      var response  = await HttpClient.PostAsync($"SupportTicket", formContent);
      var _ = await response.Content.ReadAsStringAsync();

      // A 204 has no body to parse, so null is returned, which callers can't tell apart from a
      // failure.
      if (response.StatusCode == HttpStatusCode.NoContent)
      {
        return null;
      }

      // Every other status, error statuses included, is parsed as ApiResponse JSON. A body that
      // isn't JSON throws and also ends in null.
      var data = await response.Content.ReadFromJsonAsync<ApiResponse<TicketDetailItem>>();
      return data;
    }
    catch (Exception e)
    {
      return null;
    }
  }

  public async Task<ApiResponse<TicketFormFieldsItem>> GetSupportTicketFormFieldsAsync()
  {
    var response = await Get<ApiResponse<TicketFormFieldsItem>>("SupportTicket/FormFields");
    return response;
  }

  public async Task<ApiResponse> PostSupportTicketReply(long supportTicketId, CreateReplySubmission createReplySubmission, List<IBrowserFile> files)
  {
    try
    {
      var formContent = new MultipartFormDataContent();
      formContent.Add(new StringContent(createReplySubmission.Body), "body");

      // Attachments are handled as in PostSupportTicketAsync: a 20 MB cap per file, the whole file
      // in memory, and all files under the "files" key.
      for (var i = 0; i < files.Count; i++)
      {
        var file = files[i];

        var stream = file.OpenReadStream(20 * 1024 * 1024);
        var ms = new MemoryStream();
        await stream.CopyToAsync(ms);
        stream.Close();

        var content = new ByteArrayContent(ms.ToArray());
        content.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);
        formContent.Add(content, "files", file.Name);
      }

      var response = await HttpClient.PostAsync($"SupportTicket/{supportTicketId}/Reply", formContent);
      var _ = await response.Content.ReadAsStringAsync();

      if (response.StatusCode == HttpStatusCode.NoContent)
      {
        return null;
      }

      var data = await response.Content.ReadFromJsonAsync<ApiResponse>();
      return data;
    }
    catch (Exception e)
    {
      return null;
    }
  }

  public async Task<ApiResponse> PostSupportTicketSatisfactionRating(long supportTicketId, CreateSatisfactionRatingSubmission createSatisfactionRatingSubmission)
  {
    // Unlike the two multipart posts, this sends the submission as the body through the inherited
    // Post helper.
    var response = await Post<ApiResponse, CreateSatisfactionRatingSubmission>($"SupportTicket/{supportTicketId}/SatisfactionRating", createSatisfactionRatingSubmission);
    return response;
  }
}
