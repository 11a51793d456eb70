using System.Net;

namespace MineVik.Web.Shared.Data.Models;

/// <summary>
/// A response with the details of the HTTP call: the status and the raw body are always kept,
/// Response is parsed only on a success status.
/// </summary>
public class ApiResponseWithDetails<T>
{
    public T? Response { get; set; }
    public HttpStatusCode StatusCode { get; set; }
    public string RawResponse { get; set; }
}
