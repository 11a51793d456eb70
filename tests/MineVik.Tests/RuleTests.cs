/*
 * Tests the app's session storage, HTTP client, auth and validation rules, plus its URL, date and
 * size helpers, asserting results for edge and failure inputs. Most tests build a fresh Harness,
 * which supplies local and memory storage, a fake API that records each request and returns a set
 * status and body, and typed clients that call it. Validation tests use only the Errors helper,
 * and helper tests call static methods directly. Two tests set the current culture first so that
 * number and currency text is fixed.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using MineVik.Api.Models;
using MineVik.Api.Models.PrizeOrder;
using MineVik.Api.Models.SupportTicket;
using MineVik.Data.Models;
using MineVik.Extensions;
using MineVik.Helpers;
using MineVik.Services.Auth;
using MineVik.Services.Clock;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.HttpClients.Concrete;
using MineVik.Services.Storage;
using Xunit;

namespace MineVik.Tests;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Runs full DataAnnotations validation, with every property checked and not just Required
    /// ones, then returns the messages sorted. Sorting lets the expected arrays ignore attribute
    /// order, and duplicates are kept, so five failing fields give five equal messages.
    /// </summary>
    private static string[] Errors(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, true);
        return results.Select(r => r.ErrorMessage).Order().ToArray();
    }

    [Fact]
    public async Task UserSessionStorage_ReadsMemoryOnlyWhileATokenIsHeldThere()
    {
        var h = new Harness();
        var session = h.Services.GetRequiredService<IUserSessionStorage>();
        await h.Local.SetIsMetricTrackingDisabled(true);
        h.Memory.SetSessionId("memory-session");
        h.Memory.SetRole("Manager");

        // Without a token in memory, every read falls back to the other store, so the memory
        // session id and role set above are ignored.
        Assert.Equal(("token-1", "session-1", "local", true), ((await session.GetToken()).Token, await session.GetSessionId(), await session.GetRole(), await session.GetIsMetricTrackingDisabled()));
        // Once memory holds a token, all four reads switch to memory, including the tracking flag,
        // which reads false because memory never had it set.
        h.Memory.SetToken(new JwtItem { Token = "memory-token" });
        Assert.Equal(("memory-token", "memory-session", "Manager", false), ((await session.GetToken()).Token, await session.GetSessionId(), await session.GetRole(), await session.GetIsMetricTrackingDisabled()));
        // Clearing memory drops its token, so reads fall back again.
        h.Memory.Clear();
        Assert.Equal("token-1", (await session.GetToken()).Token);
    }

    [Fact]
    public async Task LocalStorageClear_KeepsTheBrowserSessionId_AndOnRequestTheRemoteSites()
    {
        var h = new Harness();
        var browserSessionId = await h.Local.AutoBrowserSessionId();
        await h.Local.SetRemoteSite("tally");
        // The keeping variant removes the token but leaves the remote sites and the browser
        // session id.
        await h.Local.ClearAndKeepRemoteSites();
        Assert.Null(await h.Local.GetToken());
        Assert.Equal(new[] { "tally" }, await h.Local.GetRemoteSites());
        Assert.Equal(browserSessionId, await h.Local.AutoBrowserSessionId());

        // A full Clear also removes the remote sites, yet the browser session id survives both
        // kinds of clear.
        await h.Local.Clear();
        Assert.Null(await h.Local.GetRemoteSites());
        Assert.Equal(browserSessionId, await h.Local.AutoBrowserSessionId());
        // With no remote sites stored, the keeping variant leaves the list null rather than empty.
        await h.Local.ClearAndKeepRemoteSites();
        Assert.Null(await h.Local.GetRemoteSites());
    }

    [Fact]
    public async Task MetricService_SendsNothingForASignedInUserWhoDisabledTracking()
    {
        var h = new Harness();
        h.SignInAs("Associate");
        await h.Local.SetIsMetricTrackingDisabled(true);
        // CreateMetric returns null, and the empty request log shows that nothing reached the API.
        Assert.Null(await h.Metrics().CreateMetric(new MetricServiceRequest { ActionMetric = "view" }));
        Assert.Empty(h.Api.Requests);
    }

    [Fact]
    public async Task SetTokenHandler_KeepsTheCallersAuthorization()
    {
        var h = new Harness();
        var request = new HttpRequestMessage(HttpMethod.Get, Harness.ApiUrl + "Banner/HomepageBanners");
        request.Headers.Add("Authorization", "Bearer caller");
        // The handler leaves a caller-supplied Authorization header in place, but still adds the
        // metric session id header.
        await new HttpClient(h.TokenHandler()).SendAsync(request);
        var headers = h.Api.Requests.Single().Headers;
        Assert.Equal(("Bearer caller", "session-1"), (headers["Authorization"], headers["X-METRIC-SESSION-ID"]));
    }

    [Fact]
    public async Task DetailsAndErrorParsing_KeepTheRawBodyOfAFailure()
    {
        var h = new Harness();
        // A 400 with a non-JSON body keeps the status and raw text, leaves Response null, and
        // error parsing returns false with a null result. An empty string also fails to parse.
        h.Api.Status = HttpStatusCode.BadRequest;
        h.Api.Body = "<html>Bad gateway</html>";
        ITestClient test = h.Client<TestClient>();
        var result = await test.PostTest(new MineVik.Api.Models.Test.TestSubmission());

        Assert.Equal((HttpStatusCode.BadRequest, "<html>Bad gateway</html>"), (result.StatusCode, result.RawResponse));
        Assert.Null(result.Response);
        Assert.False(test.TryParseErrorResponse<ApiResponse>(result.RawResponse, out var parsed));
        Assert.Null(parsed);
        Assert.False(test.TryParseErrorResponse<ApiResponse>("", out _));
    }

    [Fact]
    public async Task UnwrappedCalls_GiveNullWhenTheApiReportsAnError()
    {
        var h = new Harness();
        // Data is filled in here, yet the unwrapped calls return null because isError is true.
        h.Api.Body = """{"isError":true,"message":"Not registered","data":{"lastName":"Doe","performanceTierGroupName":"Gold"}}""";
        Assert.Null(await h.Client<SiteUserClient>().GetMyInfoUnwrappedApiResponse());
        Assert.Null(await h.Client<PerformanceTierClient>().GetCurrentPerformanceUnwrappedApiResponse());
    }

    [Fact]
    public async Task PerformanceTierGoalClient_NullOnNoContent_NotFoundOn404()
    {
        var h = new Harness();
        var goals = h.Client<PerformanceTierGoalClient>();
        // A 204 with an empty body gives null, while a 404 gives a non-null response with IsError
        // false, the message "Not found" and no data.
        h.Api.Status = HttpStatusCode.NoContent;
        h.Api.Body = "";
        Assert.Null(await goals.GetPerformanceTierProgress());
        h.Api.Status = HttpStatusCode.NotFound;
        var notFound = await goals.GetPerformanceTierProgress();
        Assert.Equal((false, "Not found"), (notFound.IsError, notFound.Message));
        Assert.Null(notFound.Data);
    }

    [Fact]
    public async Task SupportTicketClient_NullOnNoContent_AndOnAFilePast20MB()
    {
        var h = new Harness();
        var tickets = h.Client<SupportTicketClient>();
        h.Api.Status = HttpStatusCode.NoContent;
        h.Api.Body = "";
        var ticket = new CreateTicketSubmission { QuestionCategory = "Pay", Description = "Missing pay" };
        Assert.Null(await tickets.PostSupportTicketAsync(ticket, new()));
        Assert.Null(await tickets.PostSupportTicketReply(5, new CreateReplySubmission { Body = "Thanks" }, new()));
        // Both 204 calls are counted, so the null result comes only after the request was sent.
        Assert.Equal(2, h.Api.Requests.Count);

        h.Api.Status = HttpStatusCode.OK;
        h.Api.Body = """{"isError":false}""";
        // The limit is 20 × 1024 × 1024 = 20,971,520 bytes. A file of exactly that size is sent,
        // and one byte more gives null. The count rises from 2 to 3 only, so oversized files are
        // rejected before any request goes out.
        var tooLarge = new FakeFile("big.bin", "x", 20 * 1024 * 1024 + 1);
        Assert.NotNull(await tickets.PostSupportTicketAsync(ticket, new() { new FakeFile("max.bin", "x", 20 * 1024 * 1024) }));
        Assert.Null(await tickets.PostSupportTicketAsync(ticket, new() { tooLarge }));
        Assert.Null(await tickets.PostSupportTicketReply(5, new CreateReplySubmission { Body = "Thanks" }, new() { tooLarge }));
        Assert.Equal(3, h.Api.Requests.Count);
    }

    [Fact]
    public async Task OidcClient_GivesAnEmptyTokenWhenTheExchangeFails()
    {
        var h = new Harness();
        h.Api.Status = HttpStatusCode.BadRequest;
        h.Api.Body = """{"error":"invalid_grant"}""";
        // A failed token exchange returns an empty string instead of throwing.
        Assert.Equal("", await h.Client<OidcClient>().GetAccessToken("expired"));
        var oidc = h.Client<OidcClient>();
        // Building the authorization URL with no return URL stores an OIDC item whose ReturnUrl is
        // null.
        oidc.BuildAuthorizationUrl();
        Assert.Null((await oidc.GetOidcItem()).ReturnUrl);
    }

    [Fact]
    public async Task WebPortalAndRoadShow_QueryRules()
    {
        var h = new Harness();
        h.Api.Body = """{"isError":false}""";
        var portal = h.Client<WebPortalClient>();
        // Null or whitespace values are left out of the query, but an empty keyName is kept as
        // "keyName=". Values are URL-encoded with lowercase hex, so "/" becomes %2f and "@"
        // becomes %40.
        await portal.GetVirtualRoadshowUrlWeb(" ", "/back");
        await portal.GetVirtualRoadshowUrlWeb("fem@x.test", null);
        await portal.GetVirtualRoadshowUrlWeb(null, " ");
        await portal.GetGameUrlWeb("");
        await portal.GetGameUrlWeb(null);
        await h.Client<RoadShowClient>().GetSchedule(" ");

        Assert.Equal(new[]
        {
            "GET WebPortal/VirtualRoadshowUrlWeb?vrReturnUrl=%2fback", "GET WebPortal/VirtualRoadshowUrlWeb?femEmailAddress=fem%40x.test",
            "GET WebPortal/VirtualRoadshowUrlWeb", "GET WebPortal/GameUrlWeb?keyName=", "GET WebPortal/GameUrlWeb", "GET RoadShow/Schedule",
        }, h.Api.Routes);
    }

    [Fact]
    public async Task AuthReadService_ThrowsWithoutARoleClaim()
    {
        var h = new Harness();
        var auth = h.Services.GetRequiredService<IAuthReadService>();
        // SignInAs with no role still counts as authenticated, but asking for the role throws.
        h.SignInAs();
        Assert.True(await auth.GetIsAuthenticated());
        await Assert.ThrowsAsync<InvalidOperationException>(() => auth.GetRole());
    }

    [Fact]
    public void MyInfoSubmission_EmailFormatAndConfirmation()
    {
        // Both email fields are optional. A bad format and a mismatch each add their own message.
        Assert.Empty(Errors(new MyInfoSubmission()));
        Assert.Empty(Errors(new MyInfoSubmission { EmailAddress = "jane@x.test", ConfirmEmailAddress = "jane@x.test" }));
        Assert.Equal(new[] { "Check email format", "Email address must match" }, Errors(new MyInfoSubmission { EmailAddress = "jane", ConfirmEmailAddress = "jane@x.test" }));
    }

    [Fact]
    public void TicketAndReplySubmissions_RequiredFieldsAndLengths()
    {
        // Each missing field gives its own message. 500 characters pass and 501 give exactly one
        // error.
        Assert.Equal(new[] { "Description is required", "Question Category is required" }, Errors(new CreateTicketSubmission()));
        Assert.Empty(Errors(new CreateTicketSubmission { QuestionCategory = "Pay", Description = new string('d', 500) }));
        Assert.Single(Errors(new CreateTicketSubmission { QuestionCategory = "Pay", Description = new string('d', 501) }));
        Assert.Equal(new[] { "Reply body is required" }, Errors(new CreateReplySubmission()));
        Assert.Empty(Errors(new CreateReplySubmission { Body = new string('b', 500) }));
        Assert.Single(Errors(new CreateReplySubmission { Body = new string('b', 501) }));
    }

    [Fact]
    public void PrizeOrderRedeemSubmissions_ShippingRules()
    {
        // The local function returns a fresh, valid address each time, so later edits do not leak
        // between cases.
        PrizeOrderRedeemSubmissionInflightTicketRayBan RayBan() => new() { Address1 = "1 Main St", City = "Dallas", State = "TX", ZipCode = "75201", PhoneNumber = "(214) 555-1234" };
        Assert.Empty(Errors(RayBan()));
        // Each of the five required fields reports the same "*Required" message.
        Assert.Equal(new[] { "*Required", "*Required", "*Required", "*Required", "*Required" }, Errors(new PrizeOrderRedeemSubmissionInflightTicketRayBan()));
        var wrong = RayBan();
        wrong.State = "Texas";
        wrong.ZipCode = "75201-12345";
        wrong.PhoneNumber = "x555-1234";
        // "Texas" (5 characters, limit 2) and "75201-12345" (11 characters, limit 10) fail both
        // the custom format check and the length limit. The phone fails only its format check.
        Assert.Equal(new[]
        {
            "Check State", "Check Zipcode", "Phone format should be xxx-xxx-xxxx ",
            "The field State must be a string or array type with a maximum length of '2'.",
            "The field ZipCode must be a string or array type with a maximum length of '10'.",
        }, Errors(wrong));

        // State is unset here and gives no error. The email must be present and well formed.
        var international = new PrizeOrderRedeemSubmissionInternational { Address1 = "1 High St", City = "Leeds", ZipCode = "LS1 4AP", PhoneNumber = "+44 113", Country = "UK", EmailAddress = "jane" };
        Assert.Equal(new[] { "Check email format" }, Errors(international));
        international.EmailAddress = null;
        Assert.Equal(new[] { "Email is required" }, Errors(international));
    }

    [Fact]
    public void PrizeEntryResult_StrictAtTheCampaignBoundaries()
    {
        var start = new DateTime(2026, 5, 1);
        var end = new DateTime(2026, 7, 1);
        var entry = new PrizeEntryResult { CampaignStartDate = start, CampaignEndDate = end };
        // Both checks are strict: IsStarted is false at the exact start and true one tick later,
        // and IsExpired is false at the exact end and true one tick later.
        Assert.False(entry.IsStarted(new StaticClockService(start)));
        Assert.True(entry.IsStarted(new StaticClockService(start.AddTicks(1))));
        Assert.False(entry.IsExpired(new StaticClockService(end)));
        Assert.True(entry.IsExpired(new StaticClockService(end.AddTicks(1))));
        Assert.False(entry.IsRedeemed);
        // An empty GidgetUrl does not count as a gift card, and a new entry is not redeemed.
        Assert.False(new PrizeEntryResult { GidgetUrl = "" }.IsGiftCard);
    }

    [Fact]
    public void MapTextHelper_PluralOnlyAboveOne()
    {
        // Fixing the culture pins the currency text. 49.6 is shown as "$50", rounded to whole
        // dollars, and both counts 1 and 0 use the singular "Approval".
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        Assert.Equal("1 Approval x Gold ($50)", MapTextHelper.GetApplicationTierItemText(new MapApplicationTierItem { TierName = "Gold", TierApplicationsApproved = 1, TierAmountPerApplication = 49.6m }));
        Assert.Equal("0 Approval x Gold ($5)", MapTextHelper.GetApplicationTierItemText(new MapApplicationTierItem { TierName = "Gold", TierAmountPerApplication = 5m }));
    }

    [Fact]
    public void UrlHelpers_EdgeCases()
    {
        // The key matches case-insensitively and the value is lowercased. A URL that starts with
        // "?" and a missing key both give an empty string.
        Assert.Equal("abc", UrlUtil.GetValue("x", "http://h.test/p?X=AbC&y=1"));
        Assert.Equal("", UrlUtil.GetValue("x", "?x=1"));
        Assert.Equal("", UrlUtil.GetValue("z", "a?x=1"));
        // An empty URL, another host, a protocol-relative URL and a scheme without slashes are all
        // rejected.
        Assert.False(UrlUtil.IsLocalUrl("app.test", ""));
        Assert.False(UrlUtil.IsLocalUrl("app.test", "https://other.test/pay"));
        Assert.False(UrlUtil.IsLocalUrl("app.test", "//other.test/pay"));
        Assert.False(UrlUtil.IsLocalUrl("app.test", "http:pay"));
        // With no matching parameters the result is empty. Both utm_source values are kept in
        // order, "UTM_x" is dropped and "xutmy" is kept.
        Assert.Equal("", UrlUtil.ExtractUtmParameters("/?a=1&b"));
        Assert.Equal("?utm_source=a&utm_source=b&xutmy=c", UrlUtil.ExtractUtmParameters("/?utm_source=a&UTM_x=1&utm_source=b&xutmy=c"));
    }

    [Fact]
    public void DateAndSizeHelpers_EdgeCases()
    {
        var local = new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Local);
        // A value of Local kind comes back unchanged when converted with the UTC zone, and null
        // stays null.
        Assert.Equal(local, local.ConvertToUtc(TimeZoneInfo.Utc));
        Assert.Null(((DateTime?)null).ConvertToUtc(TimeZoneInfo.Utc));
        // Invariant culture fixes the decimal point in the size text.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Units step by 1024: 3 << 39 is 1.5 × 2^40, giving "1.5 TB", and 1 << 62 is 4 × 2^60,
        // giving "4 EB". A negative size keeps its sign.
        Assert.Equal("-2 KB", (-2048L).BytesToString());
        Assert.Equal("1 GB", (1L << 30).BytesToString());
        Assert.Equal("1.5 TB", (3L << 39).BytesToString());
        Assert.Equal("1 PB", (1L << 50).BytesToString());
        Assert.Equal("4 EB", (1L << 62).BytesToString());
    }
}
