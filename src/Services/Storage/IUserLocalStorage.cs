/*
 * Declares asynchronous storage for the user's token, host, OIDC item, session id, clock override
 * date and IANA time zone, remote sites, query string and metric tracking flag. Unlike
 * IInMemoryStorage, every member is Task-based and several values also have remove methods.
 */
using MineVik.Api.Models;
using MineVik.Data.Models;

namespace MineVik.Services.Storage;

public interface IUserLocalStorage
{
    Task Clear();
    Task<JwtItem?> GetToken();
    Task RemoveToken();
    Task SetToken(JwtItem jwtItem);
    Task SetHost(string host);
    Task<string> GetHost();
    Task SetOidcItem(OidcItem oidcItem);
    Task<OidcItem> GetOidcItem();
    Task<string> GetSessionId();
    Task SetSessionId(string sessionId);
    Task<string> AutoBrowserSessionId();
    Task RemoveSessionId();
    Task<DateTime?> GetDateClockOverride();
    Task RemoveDateClockOverride();
    Task SetDateClockOverride(DateTime? dateClockOverride);
    Task<string> GetClockOverrideIanaTimeZone();
    Task RemoveClockOverrideIanaTimeZone();
    Task SetClockOverrideIanaTimeZone(string clockOverrideIanaTimeZone);
    Task SetRemoteSite(string remoteSiteName);
    /// <summary>
    /// Remote sites are added one at a time through SetRemoteSite and read back together as a
    /// collection.
    /// </summary>
    Task<ICollection<string>> GetRemoteSites();
    Task<string> GetQueryString();
    Task SetQueryString(string queryString);
    Task ClearAndKeepRemoteSites();
    Task<bool> GetIsMetricTrackingDisabled();
    Task SetIsMetricTrackingDisabled(bool isMetricTrackingDisabled);
}
