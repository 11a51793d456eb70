using System.Net.Http.Json;
using System.Text.Json;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Web.Shared.Services.HttpClients;

/// <summary>
/// JSON plumbing shared by the API clients. The API answers a failure with its own envelope
/// (IsError, Message), so the plain helpers parse the body whatever the status; only a request
/// that cannot be sent throws.
/// </summary>
public class ApiBaseClient : IApiBaseClient
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    protected HttpClient HttpClient { get; }

    public ApiBaseClient(HttpClient httpClient)
    {
        HttpClient = httpClient;
    }

    protected Task<T> Get<T>(string url) => Send<T>(new HttpRequestMessage(HttpMethod.Get, url));

    protected Task<TResponse> Post<TResponse, TBody>(string url, TBody body) => Send<TResponse>(WithBody(HttpMethod.Post, url, body));

    protected Task<TResponse> Put<TResponse, TBody>(string url, TBody body) => Send<TResponse>(WithBody(HttpMethod.Put, url, body));

    protected Task<TResponse> Patch<TResponse, TBody>(string url, TBody body) => Send<TResponse>(WithBody(HttpMethod.Patch, url, body));

    protected Task<T> Delete<T>(string url) => Send<T>(new HttpRequestMessage(HttpMethod.Delete, url));

    /// <summary>
    /// The details variants never throw for an error status: they keep the status code and the raw
    /// body, and parse the body into Response only on a success status.
    /// </summary>
    protected Task<ApiResponseWithDetails<T>> GetWithDetails<T>(string url) => SendWithDetails<T>(new HttpRequestMessage(HttpMethod.Get, url));

    protected Task<ApiResponseWithDetails<TResponse>> PostWithDetails<TResponse, TBody>(string url, TBody body) => SendWithDetails<TResponse>(WithBody(HttpMethod.Post, url, body));

    protected Task<ApiResponseWithDetails<TResponse>> PutWithDetails<TResponse, TBody>(string url, TBody body) => SendWithDetails<TResponse>(WithBody(HttpMethod.Put, url, body));

    /// <summary>
    /// Parses a raw body, such as an error body kept by a details call. False, with the default
    /// value, when the text is empty or does not parse.
    /// </summary>
    protected bool TryParseErrorResponse<T>(string rawResponse, out T? parsedError)
    {
        parsedError = default;
        if (string.IsNullOrEmpty(rawResponse))
        {
            return false;
        }

        try
        {
            parsedError = JsonSerializer.Deserialize<T>(rawResponse, JsonOptions);
            return parsedError != null;
        }
        catch (JsonException)
        {
            return false;
        }
    }

    private static HttpRequestMessage WithBody<TBody>(HttpMethod method, string url, TBody body)
    {
        return new HttpRequestMessage(method, url) { Content = JsonContent.Create(body, options: JsonOptions) };
    }

    private async Task<T> Send<T>(HttpRequestMessage request)
    {
        using var response = await HttpClient.SendAsync(request);
        return await response.Content.ReadFromJsonAsync<T>(JsonOptions);
    }

    private async Task<ApiResponseWithDetails<T>> SendWithDetails<T>(HttpRequestMessage request)
    {
        using var response = await HttpClient.SendAsync(request);
        var details = new ApiResponseWithDetails<T>
        {
            StatusCode = response.StatusCode,
            RawResponse = await response.Content.ReadAsStringAsync()
        };
        if (response.IsSuccessStatusCode)
        {
            details.Response = JsonSerializer.Deserialize<T>(details.RawResponse, JsonOptions);
        }
        return details;
    }
}
