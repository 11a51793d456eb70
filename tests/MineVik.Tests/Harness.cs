using System.Net;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using Blazored.LocalStorage;
using BrowserStandIn;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using MineVik.Api.Models;
using MineVik.Helpers;
using MineVik.Services.Auth;
using MineVik.Services.HttpClients.Concrete;
using MineVik.Services.Metric;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Services.HttpClients;

namespace MineVik.Tests;

/// <summary>
/// The library joined as the app joins it, on the browser stand-ins, with a recording API behind
/// every client. A signed-in token and session id are stored, as after sign-in.
/// </summary>
public class Harness
{
    /// <summary>
    /// This is both the config value and the prefix FakeApi strips from each request URI, so the
    /// two uses must stay identical.
    /// </summary>
    public const string ApiUrl = "http://api.test/";
    /// <summary>
    /// One FakeApi behind every client of this harness, so Requests collects the calls of all
    /// clients in the order they were sent.
    /// </summary>
    public readonly FakeApi Api = new();
    public readonly SignInStateProvider SignIn = new();
    public readonly ServiceProvider Services;

    public Harness()
    {
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ApiUrl"] = ApiUrl,
            ["OAuth2:AuthUrl"] = "http://sso.test/authorize",
            ["OAuth2:TokenUrl"] = "http://sso.test/token",
            ["OAuth2:RedirectUri"] = "http://app.test/signin-oidc",
            ["OAuth2:ClientId"] = "client-1",
            ["OAuth2:ClientSecret"] = "secret-1",
        }).Build();
        var services = new ServiceCollection();
        services.AddSingleton<IConfiguration>(config);
        services.AddSingleton<IJSRuntime, BrowserJSRuntime>();
        services.AddBlazoredLocalStorage();
        // ToBaseRelativePath on this pair gives "page/sub?x=1", a nested path with a query.
        services.AddSingleton<NavigationManager>(new BrowserNavigationManager("http://app.test/", "http://app.test/page/sub?x=1"));
        services.AddSingleton<AuthenticationStateProvider>(SignIn);
        services.AddSingleton<IInMemoryStorage, InMemoryStorage>();
        services.AddSingleton<IUserLocalStorage, UserLocalStorage>();
        services.AddSingleton<IUserSessionStorage, UserSessionStorage>();
        services.AddSingleton<IAuthReadService, AuthReadService>();
        // No HTTP clients are registered here; Client<T> builds each one itself.
        Services = services.BuildServiceProvider();
        Local.SetToken(new JwtItem { Token = "token-1", EmployeeNumber = "E1001" }).GetAwaiter().GetResult();
        Local.SetSessionId("session-1").GetAwaiter().GetResult();
    }

    public IUserLocalStorage Local => Services.GetRequiredService<IUserLocalStorage>();
    public IInMemoryStorage Memory => Services.GetRequiredService<IInMemoryStorage>();

    /// <summary>
    /// A client on the recording API; user clients get SetTokenHandler in their pipeline.
    /// </summary>
    public T Client<T>()
    {
        HttpMessageHandler handler = Api;
        // True for ApiUserClient itself and for any type deriving from it.
        if (typeof(ApiUserClient).IsAssignableFrom(typeof(T)))
        {
            handler = TokenHandler();
        }
        // The HttpClient is passed explicitly; the client's other constructor arguments, such as
        // IConfiguration, come from Services.
        return ActivatorUtilities.CreateInstance<T>(Services, new HttpClient(handler));
    }

    /// <summary>
    /// A new handler on every call, since a delegating handler whose InnerHandler is set cannot
    /// join a second pipeline.
    /// </summary>
    public SetTokenHandler TokenHandler() => new(Services.GetRequiredService<IUserSessionStorage>(), Services.GetRequiredService<NavigationManager>()) { InnerHandler = Api };

    /// <summary>
    /// The user metric client goes through SetTokenHandler, while the external one reaches FakeApi
    /// directly.
    /// </summary>
    public MetricService Metrics() => ActivatorUtilities.CreateInstance<MetricService>(Services, Client<MetricClient>(), Client<ExternalMetricClient>());

    public void SignInAs(params string[] roles)
    {
        // The authentication type "test" makes the identity authenticated even with no roles; each
        // role becomes one role claim.
        SignIn.User = new ClaimsPrincipal(new ClaimsIdentity(roles.Select(r => new Claim(ClaimTypes.Role, r)), "test"));
    }
}

/// <summary>
/// Records each request and answers with the status and body the test sets.
/// </summary>
public class FakeApi : HttpMessageHandler
{
    public readonly List<Sent> Requests = new();
    public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
    /// <summary>
    /// Every request gets this status and body until a test changes them.
    /// </summary>
    public string Body { get; set; } = "{}";

    public IEnumerable<string> Routes => Requests.Select(r => r.Route);

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Request and content headers are merged, so Content-Type is found here too; a header with
        // several values becomes one comma-joined string.
        var headers = request.Headers.Concat(request.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>())
            .ToDictionary(h => h.Key, h => string.Join(",", h.Value));
        var parts = new List<string>();
        if (request.Content is MultipartFormDataContent multipart)
        {
            foreach (var part in multipart)
            {
                var disposition = part.Headers.ContentDisposition!;
                // Each part becomes "name|filename|mediatype|text" with quotes trimmed; for
                // example, a file part "file" named a.txt holding "hi" gives
                // "file|a.txt|text/plain|hi".
                parts.Add($"{disposition.Name?.Trim('"')}|{disposition.FileName?.Trim('"')}|{part.Headers.ContentType?.MediaType}|{await part.ReadAsStringAsync(cancellationToken)}");
            }
        }
        // For multipart content this is the whole encoded body, boundaries included.
        var body = request.Content == null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);
        Requests.Add(new Sent(request.Method.Method, request.RequestUri!.AbsoluteUri.Replace(Harness.ApiUrl, ""), headers, body, parts));
        return new HttpResponseMessage(Status) { Content = new StringContent(Body, Encoding.UTF8, "application/json") };
    }
}

public record Sent(string Method, string Uri, Dictionary<string, string> Headers, string Body, List<string> Parts)
{
    public string Route => $"{Method} {Uri}";

    /// <summary>
    /// Parses Body each time and throws if it is not JSON or lacks the property; with the body
    /// {"screen":"home"}, Field("screen") returns home without quotes.
    /// </summary>
    public string Field(string name) => JsonDocument.Parse(Body).RootElement.GetProperty(name).ToString();
}

/// <summary>
/// A picked file; like the browser's, it refuses to open past the allowed size.
/// </summary>
public class FakeFile(string name, string text, long size = 0) : IBrowserFile
{
    public string Name => name;
    public DateTimeOffset LastModified => DateTimeOffset.UnixEpoch;
    /// <summary>
    /// A size of 0 falls back to the text's character count; an explicit size lets a test pass the
    /// limit without large text.
    /// </summary>
    public long Size => size > 0 ? size : text.Length;
    public string ContentType => "text/plain";

    public Stream OpenReadStream(long maxAllowedSize = 512000, CancellationToken cancellationToken = default)
    {
        // With FakeFile("a.txt", "hi", 600000), the default limit of 512000 is exceeded, so this
        // throws before any stream is opened.
        if (Size > maxAllowedSize)
        {
            throw new IOException($"{Name} is larger than {maxAllowedSize} bytes.");
        }
        return new MemoryStream(Encoding.UTF8.GetBytes(text));
    }
}
