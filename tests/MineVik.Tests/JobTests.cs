/*
 * Each test builds a fresh Harness, sets the status and body that h.Api answers with, makes client
 * calls, then checks both the returned models and the requests h.Api recorded: route with method,
 * body, headers, named fields and multipart parts. A body stays in effect until it is reassigned,
 * so several calls in a row often read the same JSON into different model types. Session storage
 * is reached through h.Local and sign-in state through SignInAs. The last tests build the sync,
 * clock and helper objects directly, without the harness.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using MineVik.Api.Models;
using MineVik.Api.Models.ApplicationOrder;
using MineVik.Api.Models.AviatorLoyaltyPromotion;
using MineVik.Api.Models.GiftCardApi;
using MineVik.Api.Models.PrizeOrder;
using MineVik.Api.Models.Qualification;
using MineVik.Api.Models.Registration;
using MineVik.Api.Models.ReferAFriend;
using MineVik.Api.Models.SupportTicket;
using MineVik.Api.Models.Test;
using MineVik.Api.Models.Tester;
using MineVik.Data.Models;
using MineVik.Extensions;
using MineVik.Helpers;
using MineVik.Services.Auth;
using MineVik.Services.Clock;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.HttpClients.Concrete;
using MineVik.Services.Sync;
using Xunit;

namespace MineVik.Tests;

/// <summary>
/// One test a job of ../shared/JOBS.md, through the classes as the app joins them.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Minimal success envelope, used when a call's result content is not checked and only the
    /// route, the body sent or the absence of an error matters.
    /// </summary>
    private const string Ok = """{"isError":false}""";

    /// <summary>
    /// The first body carries both token fields, and it stays in place for all five sign-in calls.
    /// The game URL call needs its own body because its data is a plain string. The expected
    /// requests show that string arguments are posted as JSON strings (quoted) and empty models as
    /// "{}".
    /// </summary>
    [Fact]
    public async Task Job01_SignInAndTokens()
    {
        var h = new Harness();
        var account = h.Client<AccountClient>();
        h.Api.Body = """{"isError":false,"data":{"token":"api-token","employeeNumber":"E7"}}""";
        var token = await account.WebPortalTokenToApiToken("portal-token");
        await account.LoginDirect(new LoginModel());
        await account.TokenLogin("jwt");
        await account.OidcWebLogin(new LoginOidcModel());
        await account.ValidateAuthRequest("code-7");
        h.Api.Body = """{"isError":false,"data":"http://game.test/play"}""";
        var game = await account.GetGameUrl(new GameUrlRequest());

        Assert.Equal(("api-token", "E7"), (token.Data.Token, token.Data.EmployeeNumber));
        Assert.Equal("http://game.test/play", game.Data);
        Assert.Equal(new[]
        {
            "POST Account/WebPortalTokenToApiToken \"portal-token\"", "POST Account/LoginDirect {}",
            "POST Account/TokenLogin \"jwt\"", "POST Account/OidcWebLogin {}",
            "POST Account/ValidateAuthRequest \"code-7\"", "POST Account/GameUrl {}",
        }, h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    /// <summary>
    /// Builds the authorization URL, reads the state item it stored, then trades a code for an
    /// access token. The token endpoint answers a bare OAuth-style object rather than the
    /// isError/data envelope.
    /// </summary>
    [Fact]
    public async Task Job02_SingleSignOn()
    {
        var h = new Harness();
        var oidc = h.Client<OidcClient>();
        // The URL is built locally: no request is recorded here, which is why Single below finds
        // only the token exchange.
        var url = oidc.BuildAuthorizationUrl("/after");
        var stored = await oidc.GetOidcItem();
        h.Api.Body = """{"access_token":"access-1","token_type":"Bearer"}""";
        var accessToken = await oidc.GetAccessToken("code 1");

        // The state in the URL must equal the stored state, so the prefix is assembled from the
        // stored item. The redirect URI uses uppercase percent escapes, while the scope's space is
        // left as it is in this expected text.
        var prefix = "http://sso.test/authorize?client_id=client-1&response_type=code&scope=openid email"
            + "&redirect_uri=http%3A%2F%2Fapp.test%2Fsignin-oidc&state=" + stored.State + "&nonce=";
        Assert.StartsWith(prefix, url);
        // The nonce follows the prefix and, like the state, is expected to be 32 lowercase hex
        // characters, which fits a Guid formatted with "N".
        Assert.Matches("^[0-9a-f]{32}$", url.Substring(prefix.Length));
        Assert.Matches("^[0-9a-f]{32}$", stored.State);
        Assert.Equal("/after", stored.ReturnUrl);
        Assert.Equal("access-1", accessToken);
        var exchange = h.Api.Requests.Single();
        Assert.Equal("POST http://sso.test/token", exchange.Route);
        Assert.Equal("application/x-www-form-urlencoded", exchange.Headers["Content-Type"]);
        // Form encoding turns the space in "code 1" into "+", and the exchange is sent to the
        // absolute token URL rather than a relative API route.
        Assert.Equal("grant_type=authorization_code&client_id=client-1&client_secret=secret-1"
            + "&redirect_uri=http%3A%2F%2Fapp.test%2Fsignin-oidc&code=code+1", exchange.Body);
    }

    /// <summary>
    /// Remote sites are remembered in storage and logged out one by one. With no sites stored,
    /// logout reports true and sends nothing.
    /// </summary>
    [Fact]
    public async Task Job03_RemoteSites()
    {
        var h = new Harness();
        var logout = h.Client<AuthLogoutClient>();
        Assert.True(await logout.LogoutRemoteSites());
        Assert.Empty(h.Api.Requests);

        // The same ticket body serves the auth request post and the ticket call, and the test
        // reads only the ticket's data.
        h.Api.Body = """{"isError":false,"data":"ticket-1"}""";
        await h.Client<AuthClient>().SetAuthRequestForRemoteSite(new LoginModel());
        // The path argument becomes one escaped route segment, so "?" and "=" turn into %3F and
        // %3D (see the expected GET) instead of starting a query.
        var ticket = await h.Client<RemoteLoginClient>().AuthorizeTicketTally("tally/home?x=1");
        await h.Local.SetRemoteSite("tally");
        await h.Local.SetRemoteSite("store");
        // Adding "tally" a second time must not create a duplicate. The sorted read-back below
        // expects exactly two sites.
        await h.Local.SetRemoteSite("tally");
        h.Api.Body = "\"signed out\"";
        Assert.True(await logout.LogoutRemoteSites());

        Assert.Equal("ticket-1", ticket.Data);
        Assert.Equal(new[] { "store", "tally" }, (await h.Local.GetRemoteSites()).Order());
        Assert.Equal(new[]
        {
            "POST Auth/RemoteAuthRequest", "GET Auth/TicketTally/tally/home%3Fx%3D1",
            "GET https://tally/account/logout", "GET https://store/account/logout",
        }, h.Api.Routes);
    }

    /// <summary>
    /// Round-trips each session value through h.Local. The token and employee number checked here
    /// were never set in this test, so they come from the harness's starting state.
    /// </summary>
    [Fact]
    public async Task Job04_SessionStorage()
    {
        var h = new Harness();
        var local = h.Local;
        await local.SetHost("host-1");
        await local.SetQueryString("?utm_source=mail");
        await local.SetIsMetricTrackingDisabled(true);
        await local.SetOidcItem(new OidcItem { State = "state-1", ReturnUrl = "/back" });
        // The first call creates a browser session id; a second call, two lines down in the
        // assertions, must return the same 32-hex value rather than a new one.
        var browserSessionId = await local.AutoBrowserSessionId();

        Assert.Equal("host-1", await local.GetHost());
        Assert.Equal("?utm_source=mail", await local.GetQueryString());
        Assert.True(await local.GetIsMetricTrackingDisabled());
        Assert.Equal("state-1", (await local.GetOidcItem()).State);
        Assert.Equal(("token-1", "E1001"), ((await local.GetToken()).Token, (await local.GetToken()).EmployeeNumber));
        Assert.Matches("^[0-9a-f]{32}$", browserSessionId);
        Assert.Equal(browserSessionId, await local.AutoBrowserSessionId());
        // Removing the token and session id must make the getters return null, not an empty value.
        await local.RemoveToken();
        await local.RemoveSessionId();
        Assert.Null(await local.GetToken());
        Assert.Null(await local.GetSessionId());
    }

    /// <summary>
    /// The headers come from harness state. The token is sent as the raw Authorization value with
    /// no scheme prefix, and the screen header carries the current page path with its query.
    /// </summary>
    [Fact]
    public async Task Job05_RequestHeaders()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":[]}""";
        await h.Client<BannerClient>().GetHomepageBanners();

        var headers = h.Api.Requests.Single().Headers;
        Assert.Equal("token-1", headers["Authorization"]);
        Assert.Equal("session-1", headers["X-METRIC-SESSION-ID"]);
        Assert.Equal("page/sub?x=1", headers["X-METRIC-SCREEN"]);
    }

    /// <summary>
    /// SignInAs takes several roles, and GetRole returns the first one given ("Manager"), not the
    /// last.
    /// </summary>
    [Fact]
    public async Task Job06_SignInState()
    {
        var h = new Harness();
        var auth = h.Services.GetRequiredService<IAuthReadService>();
        Assert.False(await auth.GetIsAuthenticated());

        h.SignInAs("Manager", "Associate");
        Assert.True(await auth.GetIsAuthenticated());
        Assert.Equal("Manager", await auth.GetRole());
    }

    /// <summary>
    /// The metric id in the body is parsed into a Guid on the response model. The same body serves
    /// all three metric calls.
    /// </summary>
    [Fact]
    public async Task Job07_UsageMetrics()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":{"metricId":"8f0c1e4a-1b2c-4d3e-9f00-0a1b2c3d4e5f"}}""";
        var metrics = h.Metrics();
        // Before sign-in the metric goes to the ExternalMetric route with the browser session id.
        // After SignInAs the same call goes to Metric with the harness session id "session-1".
        var anonymous = await metrics.CreateMetric(new MetricServiceRequest { Screen = "home", ActionMetric = "view" });
        h.SignInAs("Associate");
        await metrics.CreateMetric(new MetricServiceRequest { Screen = "home", ActionMetric = "click" });
        // Click metrics have their own route and send the target as a field of the body.
        await h.Client<MetricClient>().CreateClickMetric(new MetricClickRequest { Target = "banner-1" });

        Assert.Equal(Guid.Parse("8f0c1e4a-1b2c-4d3e-9f00-0a1b2c3d4e5f"), anonymous.Data.MetricId);
        Assert.Equal(new[] { "POST ExternalMetric", "POST Metric", "POST Metric/ClickMetric" }, h.Api.Routes);
        Assert.Equal(await h.Local.AutoBrowserSessionId(), h.Api.Requests[0].Field("sessionId"));
        Assert.Equal("view", h.Api.Requests[0].Field("actionMetric"));
        Assert.Equal("session-1", h.Api.Requests[1].Field("sessionId"));
        Assert.Equal("banner-1", h.Api.Requests[2].Field("target"));
    }

    /// <summary>
    /// The call passes only the key; the session id, page URL and employee number in the body are
    /// filled in from storage and harness state, as the field checks show.
    /// </summary>
    [Fact]
    public async Task Job08_SiteEvents()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":"https://target.test/"}""";
        var result = await h.Client<SiteEventClient>().GetTargetUrlAsync("se-key");

        Assert.Equal("https://target.test/", result.Data);
        var sent = h.Api.Requests.Single();
        Assert.Equal("POST SiteEvent/TargetUrl", sent.Route);
        Assert.Equal("se-key", sent.Field("siteEventKey"));
        Assert.Equal(await h.Local.AutoBrowserSessionId(), sent.Field("sessionId"));
        Assert.Equal("page/sub?x=1", sent.Field("requestUrl"));
        Assert.Equal("E1001", sent.Field("employeeNumber"));
    }

    /// <summary>
    /// GetMyInfo combines the first and last names into Name with a space. The unwrapped variant
    /// returns the inner data object directly, without the envelope.
    /// </summary>
    [Fact]
    public async Task Job09_ProfileAndRegistration()
    {
        var h = new Harness();
        var users = h.Client<SiteUserClient>();
        h.Api.Body = """{"isError":false,"data":{"firstName":"Jane","lastName":"Doe"}}""";
        Assert.Equal("Jane Doe", (await users.GetMyInfo()).Data.Name);
        Assert.Equal("Doe", (await users.GetMyInfoUnwrappedApiResponse()).LastName);
        h.Api.Body = """{"isError":false,"data":{"isRegistered":true}}""";
        Assert.True((await users.GetProgramStatus()).Data.IsRegistered);
        // The V2 methods return a result with the status code, the raw text and a parsed Response.
        // On this 400 the raw text is kept and Response is expected to be null.
        h.Api.Status = HttpStatusCode.BadRequest;
        h.Api.Body = """{"isError":true,"message":"Check email format"}""";
        var put = await users.PutMyInfoV2(new MyInfoSubmission { EmailAddress = "jane" });
        // Status is reset to OK before the next call because it, like Body, persists across
        // requests.
        h.Api.Status = HttpStatusCode.OK;
        h.Api.Body = """{"isError":false,"message":"Registered"}""";
        var registration = await users.PostRegistrationSubmissionV2(new RegistrationSubmission { EmailAddress = "jane@x.test" });

        Assert.Equal((HttpStatusCode.BadRequest, """{"isError":true,"message":"Check email format"}"""), (put.StatusCode, put.RawResponse));
        Assert.Null(put.Response);
        Assert.Equal((HttpStatusCode.OK, "Registered"), (registration.StatusCode, registration.Response.Message));
        Assert.Equal(new[] { "GET SiteUser/MyInfo", "GET SiteUser/MyInfo", "GET SiteUser/ProgramStatus", "PUT SiteUser/MyInfo", "POST SiteUser/Register" }, h.Api.Routes);
        Assert.Equal("jane", h.Api.Requests[3].Field("emailAddress"));
        Assert.Equal("jane@x.test", h.Api.Requests[4].Field("emailAddress"));
    }

    /// <summary>
    /// Covers the ticket list, the detail, a multipart create with files, the form fields, a reply
    /// with one file and a rating. One list body serves both list routes.
    /// </summary>
    [Fact]
    public async Task Job10_SupportTickets()
    {
        var h = new Harness();
        var tickets = h.Client<SupportTicketClient>();
        // FakeFile gives a name and text content. The multipart checks below expect each file as a
        // "files" part with content type text/plain.
        var files = new List<Microsoft.AspNetCore.Components.Forms.IBrowserFile> { new FakeFile("a.txt", "first"), new FakeFile("b.txt", "second") };
        h.Api.Body = """{"isError":false,"data":[{"id":5,"status":"Open"}]}""";
        Assert.Equal("Open", (await tickets.GetSupportTicketListAsync()).Data.Single().Status);
        Assert.Equal(5, (await tickets.GetSupportTicketListUserViewStatusesAsync()).Data.Single().Id);
        h.Api.Body = """{"isError":false,"data":{"id":5,"category":"Pay"}}""";
        Assert.Equal("Pay", (await tickets.GetSupportTicketAsync(5)).Data.Category);
        // The subcategory is null on purpose: it must still be sent as an empty text part, not
        // left out.
        var created = await tickets.PostSupportTicketAsync(new CreateTicketSubmission { QuestionCategory = "Pay", QuestionSubcategory = null, Description = "Missing pay" }, files);
        h.Api.Body = """{"isError":false,"data":{"questionCategories":[{}]}}""";
        // The form fields body holds one empty category object, so Single passes without checking
        // any field.
        Assert.Single((await tickets.GetSupportTicketFormFieldsAsync()).Data.QuestionCategories);
        h.Api.Body = Ok;
        var reply = await tickets.PostSupportTicketReply(5, new CreateReplySubmission { Body = "Thanks" }, files.Take(1).ToList());
        await tickets.PostSupportTicketSatisfactionRating(5, new CreateSatisfactionRatingSubmission { Rating = 3 });

        Assert.Equal(5, created.Data.Id);
        Assert.False(reply.IsError);
        Assert.Equal(new[]
        {
            "GET SupportTicket/List", "GET SupportTicket/List/UserViewStatuses", "GET SupportTicket/5", "POST SupportTicket",
            "GET SupportTicket/FormFields", "POST SupportTicket/5/Reply", "POST SupportTicket/5/SatisfactionRating",
        }, h.Api.Routes);
        // Each part is encoded as name|file name|content type|content. Text fields use lowercase
        // names and no file name, and files keep the order of the list.
        Assert.Equal(new[]
        {
            "questioncategory||text/plain|Pay", "questionsubcategory||text/plain|", "description||text/plain|Missing pay",
            "files|a.txt|text/plain|first", "files|b.txt|text/plain|second",
        }, h.Api.Requests[3].Parts);
        // Only the first file is passed with the reply (Take(1)), so exactly one file part follows
        // the body part.
        Assert.Equal(new[] { "body||text/plain|Thanks", "files|a.txt|text/plain|first" }, h.Api.Requests[5].Parts);
        // The numeric rating is sent as a JSON number; Field is expected to give its text form
        // "3".
        Assert.Equal("3", h.Api.Requests[6].Field("rating"));
    }

    /// <summary>
    /// One body holding an item with id, name and title serves the folder list and both article
    /// lists, since each model reads only its own fields.
    /// </summary>
    [Fact]
    public async Task Job11_HelpArticles()
    {
        var h = new Harness();
        var solutions = h.Client<SupportSolutionClient>();
        h.Api.Body = """{"isError":false,"data":[{"id":3,"name":"Pay","title":"How pay works"}]}""";
        Assert.Equal("Pay", (await solutions.GetFolders()).Data.Single().Name);
        Assert.Equal("How pay works", (await solutions.GetArticlesByFolderId(3)).Data.Single().Title);
        // The search text goes in the query string: the space becomes "+" and "&" becomes %26, so
        // it cannot split the query.
        Assert.Equal(3, (await solutions.GetArticlesBySearchTerm("pay & tax")).Data.Single().Id);
        h.Api.Body = """{"isError":false,"data":{"id":9,"title":"Cards"}}""";
        Assert.Equal("Cards", (await solutions.GetArticle(9)).Data.Title);

        Assert.Equal(new[]
        {
            "GET SupportSolution/Folders", "GET SupportSolution/Folders/3/Articles",
            "GET SupportSolution/Articles?searchText=pay+%26+tax", "GET SupportSolution/Articles/9",
        }, h.Api.Routes);
    }

    /// <summary>
    /// Mixes clients that return bare models, plain text and enveloped data. Status and Body are
    /// switched between groups, and each body is shared by every call up to the next assignment.
    /// </summary>
    [Fact]
    public async Task Job12_SiteContentAndNavigation()
    {
        var h = new Harness();
        var content = h.Client<SiteContentClient>();
        // GetContentItemByName reads a bare object with no isError/data envelope.
        h.Api.Body = """{"title":"Welcome"}""";
        Assert.Equal("Welcome", (await content.GetContentItemByName("welcome")).Title);
        // The global message is read as plain text, not as JSON.
        h.Api.Body = "Maintenance tonight";
        Assert.Equal("Maintenance tonight", await content.GetGlobalMessage());
        // A 204 with an empty body must give null rather than an empty string.
        h.Api.Status = HttpStatusCode.NoContent;
        h.Api.Body = "";
        Assert.Null(await content.GetGlobalMessage());
        h.Api.Status = HttpStatusCode.OK;
        // One array body whose items carry node, question and banner fields serves three different
        // list clients.
        h.Api.Body = """{"isError":false,"data":[{"nodeText":"Home","text":"Q1","alternateText":"Spring"}]}""";
        Assert.Equal("Home", (await h.Client<SiteNodeClient>().GetWebPortalNodes()).Data.Single().NodeText);
        Assert.Equal("Spring", (await h.Client<BannerClient>().GetHomepageBanners()).Data.Single().AlternateText);
        Assert.Equal("Q1", (await h.Client<CommonQuestionClient>().GetMaterialsAndToolsFAQs()).Data.Single().Text);
        h.Api.Body = """{"isError":false,"data":{"title":"Home page","channelName":"Air","interstitialName":"Intro"}}""";
        Assert.Equal("Home page", (await h.Client<PageTitleClient>().GetPageTitle("home")).Data.Title);
        Assert.Equal("Air", (await h.Client<ChannelClient>().GetChannelSettingsItem()).Data.ChannelName);
        var interstitials = h.Client<InterstitialClient>();
        // Path and return URL are escaped into the query with lowercase hex escapes (%2f, %3f,
        // %3d, %26), as the expected route shows.
        Assert.Equal("Intro", (await interstitials.GetInterstitial("/pay?a=1&b=2", "login", "/back?x=1")).Data.InterstitialName);
        Assert.Equal("Intro", (await interstitials.GetContent("Intro")).Data.InterstitialName);
        h.Api.Body = """{"isError":false,"data":"https://apps.test/app"}""";
        Assert.Equal("https://apps.test/app", (await h.Client<MobileAppClient>().GetMobileAppDownloadUrl()).Data);

        Assert.Equal(new[]
        {
            "GET SiteContent/GetContentItemByName/welcome", "GET SiteContent/GlobalMessage", "GET SiteContent/GlobalMessage",
            "GET SiteNode/WebPortalNodes", "GET Banner/HomepageBanners", "GET CommonQuestion/MaterialsAndToolsFAQs",
            "GET PageTitle?physicalPage=home", "GET Channel/Settings",
            "GET Interstitial?path=%2fpay%3fa%3d1%26b%3d2&triggerType=login&loginReturnUrl=%2fback%3fx%3d1",
            "GET Interstitial/Content?interstitialName=Intro", "GET MobileApp/DownloadUrl",
        }, h.Api.Routes);
    }

    /// <summary>
    /// The Guid is put into the canned JSON through raw string interpolation, and the expected
    /// routes and PATCH body reuse the same value.
    /// </summary>
    [Fact]
    public async Task Job13_GiftCards()
    {
        var h = new Harness();
        var cards = h.Client<GiftCardClient>();
        var id = Guid.Parse("1c0f6a2e-3b4d-4e5f-8a9b-0c1d2e3f4a5b");
        h.Api.Body = $$"""{"isError":false,"data":[{"id":"{{id}}","cardAmount":25}]}""";
        Assert.Equal(25m, (await cards.GetGiftCards()).Data.Single().CardAmount);
        // The JSON ends with "}}", so the three-dollar raw string uses three braces for
        // interpolation to keep those literal braces apart from it.
        h.Api.Body = $$$"""{"isError":false,"data":{"id":"{{{id}}}","vendorId":7,"ytdTotal":50}}""";
        Assert.Equal(7, (await cards.PatchGiftCardRedemption(new GiftCardSelectVendorModel { GiftCardEntryId = id, VendorId = 7 })).Data.VendorId);
        // The delete reads the same body but checks only IsError, and the id is put into the route
        // path.
        Assert.False((await cards.DeleteGiftCard(id)).IsError);
        Assert.Equal(50m, (await cards.GetSummary()).Data.YtdTotal);

        Assert.Equal(new[] { "GET GiftCard/GiftCards", "PATCH GiftCard/GiftCard/Redemption", $"DELETE GiftCard/GiftCard/{id}", "GET GiftCard/Summary" }, h.Api.Routes);
        // The PATCH body must hold exactly the two camelCase properties of the selection model, in
        // this order.
        Assert.Equal($$"""{"giftCardEntryId":"{{id}}","vendorId":7}""", h.Api.Requests[1].Body);
    }

    /// <summary>
    /// GetPrizeEntryAsync posts the key as a JSON string to "PrizeClaim/" with a trailing slash.
    /// The user claim call reads a bare object.
    /// </summary>
    [Fact]
    public async Task Job14_PrizeClaims()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":{"nameFirst":"Jane","fulfillmentDate":"2026-01-02T00:00:00","gidgetUrl":"https://gift.test/1"}}""";
        var entry = (await h.Client<PrizeClaimClient>().GetPrizeEntryAsync("claim-key")).Data;
        h.Api.Body = """{"prizeClaimKey":"key-1","prizeValue":10}""";
        var claim = await h.Client<PrizeClaimUserClient>().GetUserPrizeClaimKey("spring");

        Assert.Equal("Jane", entry.NameFirst);
        // The payload has a fulfillment date and a gift link, and the entry is expected to report
        // both redeemed and gift card as true.
        Assert.True(entry.IsRedeemed);
        Assert.True(entry.IsGiftCard);
        Assert.Equal(("key-1", 10m), (claim.PrizeClaimKey, claim.PrizeValue));
        // Requests with no body show as the route followed by a trailing space in this joined
        // form.
        Assert.Equal(new[] { "POST PrizeClaim/ \"claim-key\"", "GET PrizeClaimKey/spring " }, h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    /// <summary>
    /// The status body is shared by the group status and the order status calls. The query values
    /// are the group key name and the Guid, unescaped.
    /// </summary>
    [Fact]
    public async Task Job15_PrizeOrders()
    {
        var h = new Harness();
        var orders = h.Client<PrizeOrderClient>();
        var id = Guid.Parse("2d1e7b3f-4c5e-4f60-9bac-1d2e3f4a5b6c");
        h.Api.Body = """{"isError":false,"data":{"isAllowed":true,"hasRedeemedAll":true,"dropDownCountries":[{"text":"United States","value":"US"}]}}""";
        Assert.True((await orders.PromotionGroupStatus("spring")).Data.HasRedeemedAll);
        Assert.Equal("US", (await orders.GetStatus(id)).Data.DropDownCountries.Single().Value);
        h.Api.Body = Ok;
        var submission = new PrizeOrderRedeemSubmissionInflightTicketRayBan { PrizeOrderId = id, Address1 = "1 Main St", City = "Dallas", State = "TX", ZipCode = "75201", PhoneNumber = "214-555-1234" };
        Assert.False((await orders.PatchPrizeOrderRayBan(submission)).IsError);

        Assert.Equal(new[] { "GET PrizeOrder/PromotionGroupStatus?promotionGroupKeyName=spring", $"GET PrizeOrder/Status?prizeOrderId={id}", "PATCH PrizeOrder/RayBan" }, h.Api.Routes);
        Assert.Equal("Dallas", h.Api.Requests[2].Field("city"));
        // With validateAllProperties set to true, every data annotation on the filled submission
        // must pass, so the sample address and phone are in valid formats.
        Assert.True(Validator.TryValidateObject(submission, new ValidationContext(submission), null, true));
    }

    /// <summary>
    /// One envelope holding fields of several models serves every performance, map, leaderboard and
    /// map-type call, so each model picks out only the fields it knows.
    /// </summary>
    [Fact]
    public async Task Job16_PerformanceAndEarnings()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":{"performanceTierGroupName":"Gold","currentPerformanceTierIndex":2,"yearToDateApproved":4,"maxEarnPerApproval":5,"currentTotalEarnings":135,"cupCategory":"Cup"}}""";
        var tiers = h.Client<PerformanceTierClient>();
        Assert.Equal("Gold", (await tiers.GetCurrentPerformance()).Data.PerformanceTierGroupName);
        Assert.Equal(2, (await tiers.GetCurrentPerformanceUnwrappedApiResponse()).CurrentPerformanceTierIndex);
        Assert.Equal(4, (await h.Client<PerformanceTierGoalClient>().GetPerformanceTierProgress()).Data.YearToDateApproved);
        // PassportClient returns a wrapper whose Response holds the envelope, so the data is one
        // level deeper than for the other clients.
        Assert.Equal(5m, (await h.Client<PassportClient>().GetPassport()).Response.Data.MaxEarnPerApproval);
        var map = h.Client<MapClient>();
        Assert.Equal(135m, (await map.GetCurrentSummary()).Data.CurrentTotalEarnings);
        // Two map calls check only for a non-null result. Their routes differ: Map/GetMap and
        // callclub/Map/GetMap.
        Assert.NotNull(await map.GetBcusMap());
        Assert.NotNull(await map.GetCallariaMap());
        Assert.Equal("Cup", (await h.Client<LeaderboardClient>().GetStationToStationLeaderboard()).Data.CupCategory);
        // pendingApplications is read from the top level of the envelope, next to isError and
        // data.
        h.Api.Body = """{"pendingApplications":3,"isError":false,"data":[{"spinsAvailable":2}]}""";
        Assert.Equal(3, (await h.Client<ProgressApplicationsClient>().GetProgressApplicationsAsync()).PendingApplications);
        Assert.Equal(2, (await h.Client<EventClient>().GetSpinCampaignStatus()).Data.Single().SpinsAvailable);
        Assert.Single((await h.Client<MeetTheTeamClient>().GetFieldSalesManagers()).Data);

        Assert.Equal(new[]
        {
            "GET PerformanceTier/CurrentPerformance", "GET PerformanceTier/CurrentPerformance", "GET PerformanceTierGoal/GetPerformanceTierProgress",
            "GET Passport", "GET Map/CurrentSummary", "GET Map/GetMap", "GET callclub/Map/GetMap", "GET Leaderboard/StationToStation",
            "GET ProgressApplications/GetProgressApplications", "GET Event/SpinStatus", "GET MeetTheTeam/FieldSalesManagers",
        }, h.Api.Routes);
        // TierAmount is approved count times amount per application: 12 x 5 = 60. Total below is
        // base plus bonus plus promotion: 100 + 25 + 10 = 135.
        var tier = new MapApplicationTierItem { TierName = "Gold", TierApplicationsApproved = 12, TierAmountPerApplication = 5m };
        Assert.Equal(60m, tier.TierAmount);
        Assert.Equal(135m, new MapCompensation { Base = 100m, Bonus = 25m, Promotion = 10m }.Total);
        // The culture is fixed to en-US so the currency amount formats as "$50" without decimals.
        // This also changes the culture for whatever runs after it on this thread.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        tier.TierApplicationsApproved = 3;
        tier.TierAmountPerApplication = 50m;
        Assert.Equal("3 Approvals x Gold ($50)", MapTextHelper.GetApplicationTierItemText(tier));
    }

    /// <summary>
    /// GetSchedule is called with and without a hub id; the hub id becomes the hubId query value.
    /// One body serves the schedule and redirect lists.
    /// </summary>
    [Fact]
    public async Task Job17_RoadshowAndPortalLinks()
    {
        var h = new Harness();
        var roadShow = h.Client<RoadShowClient>();
        var eventId = Guid.Parse("3e2f8c40-5d6f-4071-8cbd-2e3f4a5b6c7d");
        h.Api.Body = $$"""{"isError":false,"data":[{"roadShowEventId":"{{eventId}}","text":"Hub 7","value":"7"}]}""";
        Assert.Equal(eventId, (await roadShow.GetSchedule("7")).Data.Single().RoadShowEventId);
        await roadShow.GetSchedule();
        Assert.Equal("7", (await roadShow.GetRedirect()).Data.Single().Value);
        h.Api.Body = """{"isError":false,"data":"https://portal.test/launch"}""";
        // PostSignIn puts the event id in the query and sends a JSON null body, shown as "null" in
        // the expected list.
        Assert.False((await roadShow.PostSignIn(eventId)).IsError);
        await roadShow.Delete(eventId);
        var portal = h.Client<WebPortalClient>();
        Assert.Equal("https://portal.test/launch", (await portal.GetScormUrlWeb()).Data);
        // Email and return URL are escaped with lowercase hex, so "+" becomes %2b and "@" becomes
        // %40.
        await portal.GetVirtualRoadshowUrlWeb("fem+vr@x.test", "/back?x=1&y=2");
        await portal.GetGameUrlWeb("spin");
        var booking = h.Client<SimplyBookMeClient>();
        // The availability check adds no entry to the recorded requests, which the final expected
        // list relies on.
        Assert.True((await booking.IsSimplyBookMeUp()).Data);
        h.Api.Body = Ok;
        await booking.GetPredefinedValues();

        Assert.Equal(new[]
        {
            "GET RoadShow/Schedule?hubId=7 ", "GET RoadShow/Schedule ", "GET RoadShow/Redirect ",
            $"POST RoadShow/SignIn?eventId={eventId} null", $"DELETE RoadShow/Delete?eventId={eventId} ",
            "GET WebPortal/ScormUrlWeb ", "GET WebPortal/VirtualRoadshowUrlWeb?femEmailAddress=fem%2bvr%40x.test&vrReturnUrl=%2fback%3fx%3d1%26y%3d2 ",
            "GET WebPortal/GameUrlWeb?keyName=spin ", "GET SimplyBookMe/PredefinedValues ",
        }, h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    /// <summary>
    /// The quiz JSON ends with "}}", so three-brace interpolation is used to put the question id
    /// in.
    /// </summary>
    [Fact]
    public async Task Job18_TrainingQuizAndCourse()
    {
        var h = new Harness();
        var qualification = h.Client<QualificationClient>();
        var questionId = Guid.Parse("4f3a9d51-6e70-4182-9dce-3f4a5b6c7d8e");
        h.Api.Body = $$$"""{"isError":false,"data":{"programId":4,"questions":[{"questionId":"{{{questionId}}}"}]}}""";
        Assert.Equal(questionId, (await qualification.GetQuiz()).Data.Questions.Single().QuestionId);
        h.Api.Body = """{"isError":false,"data":{"certificationDate":"2026-12-01T00:00:00","certificateNumber":"C-1","courseContent":"<p>Course</p>"}}""";
        var verification = (await qualification.PostQuizAnswers(new[] { new QuizAnswer { QuestionId = questionId, Answer = 2 } })).Data;
        Assert.Equal("<p>Course</p>", (await qualification.GetCourseData()).Data.CourseContent);

        // A certification date in the response makes IsCertified true. A verification holding only
        // a certificate number is not certified.
        Assert.True(verification.IsCertified);
        Assert.False(new QuizVerification { CertificateNumber = "C-1" }.IsCertified);
        // The answers are PUT as a JSON array of camelCase objects.
        Assert.Equal(new[] { "GET Qualification/Quiz ", $$"""PUT Qualification/QuizAnswers [{"questionId":"{{questionId}}","answer":2}]""", "GET Qualification/CourseData " },
            h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    /// <summary>
    /// The referral item body has only current referrals, and the post returns a list of audit
    /// entries.
    /// </summary>
    [Fact]
    public async Task Job19_ReferAFriend()
    {
        var h = new Harness();
        var referrals = h.Client<ReferAFriendClient>();
        h.Api.Body = """{"isError":false,"data":{"currentReferrals":[{"employeeNumber":"E2","firstName":"Jane","lastname":"Doe"}]}}""";
        var item = (await referrals.GetReferAFriendItem()).Data;
        h.Api.Body = """{"isError":false,"data":[{"referee":"E2","displayMessage":"Referred"}]}""";
        var audit = (await referrals.PostReferral("E2")).Data.Single();

        // EmployeeName is built as "Last, First". A default view gives "NA, NA", and missing
        // historical referrals read as an empty list, not null.
        Assert.Equal("Doe, Jane", item.CurrentReferrals.Single().EmployeeName);
        Assert.Empty(item.HistoricalReferrals);
        Assert.Equal("NA, NA", new ReferralView().EmployeeName);
        Assert.Equal("Referred", audit.DisplayMessage);
        Assert.Equal(new[] { "GET ReferAFriend/GetReferAFriendItem ", "POST ReferAFriend/Referral \"E2\"" }, h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    [Fact]
    public async Task Job20_PromotionsAndCardApplications()
    {
        var h = new Harness();
        var optIn = h.Client<PromotionOptInClient>();
        h.Api.Body = """{"isError":false,"data":{"promotionName":"Spring"}}""";
        Assert.Equal("Spring", (await optIn.GetOptIn()).Response.Data.PromotionName);
        // A 409 makes PostOptIn keep the raw text and leave Response null, like the 400 case in
        // the profile test.
        h.Api.Status = HttpStatusCode.Conflict;
        h.Api.Body = """{"isError":true,"message":"Closed"}""";
        var closed = await optIn.PostOptIn("spring-segment");
        h.Api.Status = HttpStatusCode.OK;
        h.Api.Body = Ok;
        var loyalty = h.Client<AviatorLoyaltyPromotionClient>();
        await loyalty.GetStatus();
        await loyalty.PostFeeReimbursementRequest(new AviatorLoyaltyPromotionFeeReimbursementSubmission());
        // PostAttestation takes no argument and sends a JSON empty string body, shown as "\"\"" in
        // the expected list.
        Assert.False((await loyalty.PostAttestation()).IsError);
        var applications = h.Client<ApplicationOrderClient>();
        await applications.GetFormStatus();
        Assert.False((await applications.PostApplicationOrder(new ApplicationOrderSubmission())).Response.IsError);
        await applications.GetHistory();
        // PostAddressVerification returns the status wrapper; only its OK status is checked here.
        Assert.Equal(HttpStatusCode.OK, (await applications.PostAddressVerification(new ApplicationOrderSubmission())).StatusCode);

        Assert.Equal((HttpStatusCode.Conflict, """{"isError":true,"message":"Closed"}"""), (closed.StatusCode, closed.RawResponse));
        Assert.Null(closed.Response);
        Assert.Equal(new[]
        {
            "GET Promotion/OptIn ", "POST Promotion/OptIn \"spring-segment\"", "GET AviatorLoyaltyPromotion/Status ",
            "POST AviatorLoyaltyPromotion/FeeReimbursementRequest {}", "POST AviatorLoyaltyPromotion/Attestation \"\"",
            "GET ApplicationOrder/FormStatus ", "POST ApplicationOrder {}", "GET ApplicationOrder/History ", "POST ApplicationOrder/AddressVerification {}",
        }, h.Api.Requests.Select(r => $"{r.Route} {r.Body}"));
    }

    /// <summary>
    /// Covers the tester API, the storage of clock overrides, and the four clock services.
    /// </summary>
    [Fact]
    public async Task Job21_TesterToolsAndClocks()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false,"data":{"isActiveTester":true,"settings":{"clockOverrideIanaTimeZone":"America/Chicago"}}}""";
        var tester = (await h.Client<TesterClient>().GetTester()).Data;
        h.Api.Body = Ok;
        await h.Client<TesterClient>().PutTesterSettings(new TesterSettingsSubmission { ClockOverrideIanaTimeZone = "America/Chicago" });
        // Held as ITestClient so that TryParseErrorResponse is called through the interface.
        ITestClient test = h.Client<TestClient>();
        var echo = await test.PostTest(new TestSubmission());

        Assert.Equal((true, "America/Chicago"), (tester.IsActiveTester, tester.Settings.ClockOverrideIanaTimeZone));
        Assert.Equal(HttpStatusCode.OK, echo.StatusCode);
        Assert.NotNull(echo.Response);
        // Parses error text into an ApiResponse without any request being made, so the routes
        // below still list only three.
        Assert.True(test.TryParseErrorResponse<ApiResponse>("""{"isError":true,"message":"Bad date"}""", out var error));
        Assert.Equal("Bad date", error.Message);
        Assert.Equal(new[] { "GET Tester", "PUT Tester/Settings", "POST Test/Test" }, h.Api.Routes);
        Assert.Equal("America/Chicago", h.Api.Requests[1].Field("clockOverrideIanaTimeZone"));

        // The override date and time zone round-trip through storage. Removing each must make its
        // getter return null.
        var start = new DateTime(2026, 3, 4, 5, 6, 7);
        await h.Local.SetDateClockOverride(start);
        await h.Local.SetClockOverrideIanaTimeZone("America/Chicago");
        Assert.Equal(start, await h.Local.GetDateClockOverride());
        Assert.Equal("America/Chicago", await h.Local.GetClockOverrideIanaTimeZone());
        await h.Local.RemoveDateClockOverride();
        await h.Local.RemoveClockOverrideIanaTimeZone();
        Assert.Null(await h.Local.GetDateClockOverride());
        Assert.Null(await h.Local.GetClockOverrideIanaTimeZone());

        var fixedClock = new StaticClockService(start);
        // The static clock always returns the given time, and its UTC value is that time converted
        // from the local zone.
        Assert.Equal((start, TimeZoneInfo.ConvertTimeToUtc(start, TimeZoneInfo.Local)), (fixedClock.Now(), fixedClock.UtcNow()));
        var offset = new OffsetClockService(start);
        // The offset clock starts at the given time and then moves forward with real time, so
        // within a minute of start. Its gap between UTC and local must be within 5 seconds of the
        // system's own gap.
        Assert.InRange(offset.Now(), start, start.AddMinutes(1));
        Assert.InRange(offset.UtcNow() - offset.Now(), DateTime.UtcNow - DateTime.Now - TimeSpan.FromSeconds(5), DateTime.UtcNow - DateTime.Now + TimeSpan.FromSeconds(5));
        // The plain clocks follow system time, checked within a one-minute window that ends at the
        // moment of assertion.
        Assert.InRange(new ClockService().UtcNow(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
        Assert.InRange(await new ClockServiceAsync().NowAsync(), DateTime.Now.AddMinutes(-1), DateTime.Now);
    }

    /// <summary>
    /// Triggering with no handlers attached must not throw. The early MyInfo trigger is not
    /// recorded because it fires before the handler is added.
    /// </summary>
    [Fact]
    public void Job22_ScreenRefreshEvents()
    {
        var sync = new SyncService();
        sync.TriggerRefreshMyInfo();
        var raised = new List<string>();
        sync.RefreshMyInfoEvent += () => raised.Add("MyInfo");
        sync.RefreshPerformanceTierGroupItemEvent += () => raised.Add("Tier");
        sync.TesterToolbarExpandToggle += () => raised.Add("Toolbar");
        sync.RefreshGlobalMessage += () => raised.Add("GlobalMessage");

        sync.TriggerRefreshGlobalMessage();
        sync.TriggerTesterToolbarExpandToggle();
        sync.TriggerRefreshPerformanceTierGroupItem();
        sync.TriggerRefreshMyInfo();
        // Handlers must fire in the order of the triggers, one each.
        Assert.Equal(new[] { "GlobalMessage", "Toolbar", "Tier", "MyInfo" }, raised);
    }

    /// <summary>
    /// Static URL, time zone and byte size helpers, checked on fixed inputs.
    /// </summary>
    [Fact]
    public void Job23_UrlDateAndSizeHelpers()
    {
        Assert.Equal("2", UrlUtil.GetValue("y", "a?x=1&y=2"));
        // The host check ignores case and port, and a relative path counts as local.
        Assert.True(UrlUtil.IsLocalUrl("app.test", "https://APP.test:8443/x"));
        Assert.True(UrlUtil.IsLocalUrl("app.test", "/pay?x=1"));
        // Only the utm_ keys are kept, with the leading "?" restored.
        Assert.Equal("?utm_source=x", UrlUtil.ExtractUtmParameters("?a=1&utm_source=x"));
        // ReplaceHost drops the original port. ReplaceHostUrl keeps the path, query and fragment
        // but takes scheme and host from the second URL.
        Assert.Equal("https://b.test/p?q=1", UrlUtil.ReplaceHost("https://a.test:8443/p?q=1", "b.test"));
        Assert.Equal("https://b.test/p?q=1#f", UrlUtil.ReplaceHostUrl("https://a.test/p?q=1#f", "https://b.test"));
        // GetHost adds the scheme's default port, 443 for https, when none is given.
        Assert.Equal("https://a.test:443", UrlUtil.GetHost("https://a.test/p"));

        // A fixed +2 hour zone with no daylight rules: 10:00 UTC becomes 12:00 local, and 12:00
        // local goes back to 10:00 UTC. A null date stays null.
        var plusTwo = TimeZoneInfo.CreateCustomTimeZone("plus-two", TimeSpan.FromHours(2), "plus-two", "plus-two");
        Assert.Equal(new DateTime(2026, 1, 1, 12, 0, 0), new DateTime(2026, 1, 1, 10, 0, 0, DateTimeKind.Utc).ConvertFromUtc(plusTwo));
        Assert.Equal(new DateTime(2026, 1, 1, 10, 0, 0), ((DateTime?)new DateTime(2026, 1, 1, 12, 0, 0)).ConvertToUtc(plusTwo));
        Assert.Null(((DateTime?)null).ConvertFromUtc(plusTwo));

        // The invariant culture makes the decimal point ".". 1572864 bytes is 1.5 x 1048576, so
        // "1.5 MB", while 512 stays in bytes.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Equal("1.5 MB", 1572864L.BytesToString());
        Assert.Equal("512 B", 512L.BytesToString());
    }
}
