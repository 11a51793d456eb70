// Joins the service layer as a Blazor app's start-up would, then runs one short sign-in story
// against the API stand-in (stubs/ApiStandIn) with the browser stand-ins (stubs/BrowserStandIn).
// The only argument is the API address, ending in "/".
using System.Security.Claims;
using Blazored.LocalStorage;
using BrowserStandIn;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using MineVik.Api.Models;
using MineVik.Helpers;
using MineVik.Services.Auth;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.HttpClients.Concrete;
using MineVik.Services.Metric;
using MineVik.Services.Storage;

// With no argument this throws IndexOutOfRangeException; the value becomes the ApiUrl setting from
// which each client base sets its BaseAddress.
var apiUrl = args[0];
var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
{
    ["ApiUrl"] = apiUrl,
}).Build();

// Kept in a variable and registered below as the same instance, so the user can be swapped after
// the token exchange; until then its identity has no authentication type and so reports as not
// authenticated.
var signInState = new SignInStateProvider();
var services = new ServiceCollection();
services.AddSingleton<IConfiguration>(config);
services.AddSingleton<IJSRuntime, BrowserJSRuntime>();
services.AddBlazoredLocalStorage();
services.AddSingleton<NavigationManager>(new BrowserNavigationManager("http://127.0.0.1/", "http://127.0.0.1/home"));
services.AddSingleton<AuthenticationStateProvider>(signInState);
services.AddSingleton<IInMemoryStorage, InMemoryStorage>();
services.AddSingleton<IUserLocalStorage, UserLocalStorage>();
services.AddSingleton<IUserSessionStorage, UserSessionStorage>();
services.AddSingleton<IAuthReadService, AuthReadService>();
// Scoped, but resolved from the root provider without a scope, so the one instance serves both
// metric calls.
services.AddScoped<IMetricService, MetricService>();
// Registered so AddHttpMessageHandler can resolve it; transient because a delegating handler can
// sit in only one pipeline.
services.AddTransient<SetTokenHandler>();
// No SetTokenHandler on these two: they are called before any token is stored.
services.AddHttpClient<IAccountClient, AccountClient>();
services.AddHttpClient<IExternalMetricClient, ExternalMetricClient>();
services.AddHttpClient<IBannerClient, BannerClient>().AddHttpMessageHandler<SetTokenHandler>();
services.AddHttpClient<IMetricClient, MetricClient>().AddHttpMessageHandler<SetTokenHandler>();
var provider = services.BuildServiceProvider();

var metricService = provider.GetRequiredService<IMetricService>();
var localStorage = provider.GetRequiredService<IUserLocalStorage>();
var authRead = provider.GetRequiredService<IAuthReadService>();

// Runs before any token or session id is stored, while the sign-in state still reports no
// authenticated user.
var anonymousMetric = await metricService.CreateMetric(new MetricServiceRequest { Screen = "home", ActionMetric = "view" });
Console.WriteLine($"Anonymous metric: IsError={anonymousMetric.IsError}, metric {anonymousMetric.Data?.MetricId}");

var token = await provider.GetRequiredService<IAccountClient>().WebPortalTokenToApiToken("portal-token");
Console.WriteLine($"API token: {token.Data.Token} for employee {token.Data.EmployeeNumber}");
// Token and session id are stored before the banner call and the second metric call, whose
// SetTokenHandler adds the token and metric headers to each request.
await localStorage.SetToken(token.Data);
await localStorage.SetSessionId(Guid.NewGuid().ToString("N"));
// The non-empty authentication type "ApiToken" makes this identity authenticated; the name claim
// carries the employee number from the exchange.
signInState.User = new ClaimsPrincipal(new ClaimsIdentity(
    new[] { new Claim(ClaimTypes.Name, token.Data.EmployeeNumber), new Claim(ClaimTypes.Role, "Associate") }, "ApiToken"));

var banners = await provider.GetRequiredService<IBannerClient>().GetHomepageBanners();
foreach (var banner in banners.Data)
{
    Console.WriteLine($"Banner {banner.SortOrder}: {banner.AlternateText} -> {banner.ClickLink}");
}

// Same MetricService instance as the first call, now with a stored token and an authenticated
// user.
var signedInMetric = await metricService.CreateMetric(new MetricServiceRequest { Screen = "home", ActionMetric = "click" });
Console.WriteLine($"Signed-in metric: IsError={signedInMetric.IsError}, metric {signedInMetric.Data?.MetricId}");
Console.WriteLine($"Signed in: {await authRead.GetIsAuthenticated()}, role {await authRead.GetRole()}");
