/*
 * Persists user and session values in browser local storage through Blazored's
 * ILocalStorageService, one fixed key per value, mostly with thin async get, set and remove
 * wrappers. Beyond those, it keeps a set of remote site names that grows without duplicates and
 * lazily creates a browser session id. It can also wipe storage while carrying the browser session
 * id, and optionally the remote sites, across the wipe. Every key string lives in the constants,
 * so after renaming one, values saved under the old name are no longer read.
 */
using MineVik.Data.Models;
using MineVik.Api.Models;
using Blazored.LocalStorage;

namespace MineVik.Services.Storage
{
    public class UserLocalStorage : IUserLocalStorage
    {
        private readonly ILocalStorageService _localStorageService;
        private const string jwtKey = "Jwt";
        private const string hostKey = "Host";
        private const string sessionIdKey = "SessionId";
        private const string browserSessionIdKey = "BrowserSessionId";
        private const string oidcKey = "Oidc";
        private const string dateClockOverrideKey = "DateClockOverrideKey";
        private const string clockOverrideIanaTimeZoneKey = "ClockOverrideIanaTimeZoneKey";
        private const string remoteSitesKey = "RemoteSiteNames";
        private const string queryStringKey = "LoginQueryString";
        private const string isMetricTrackingDisabledKey = "IsMetricTrackingDisabled";

        public UserLocalStorage(ILocalStorageService localStorageService)
        {
            _localStorageService = localStorageService;
        }


        public async Task<string> GetQueryString()
        {
            return await _localStorageService.GetItemAsync<string>(queryStringKey);
        }

        public async Task SetQueryString(string queryString)
        {
            await _localStorageService.SetItemAsync(queryStringKey, queryString);
        }

        /// <summary>
        /// Read-modify-write: this loads the stored set, adds the name if absent and writes back
        /// only on change. With {siteA} stored, SetRemoteSite(siteA) writes nothing, while
        /// SetRemoteSite(siteB) stores {siteA, siteB}.
        /// </summary>
        public async Task SetRemoteSite(string remoteSiteName)
        {
            var remoteSites = await GetRemoteSites();
            // A null read means no set has been stored yet, so a fresh one is started.
            if (remoteSites == null)
            {
                remoteSites = new HashSet<string>();
            }

            // HashSet<string> uses the default case-sensitive ordinal comparer, so names that
            // differ only in case are kept as separate sites.
            if (!remoteSites.Contains(remoteSiteName))
            {
                remoteSites.Add(remoteSiteName);
                await _localStorageService.SetItemAsync(remoteSitesKey, remoteSites);
            }
        }

        private async Task SetRemoteSites(IEnumerable<string> remoteSites)
        {
            await _localStorageService.SetItemAsync(remoteSitesKey, remoteSites);
        }

        /// <summary>
        /// The value is deserialized as HashSet&lt;string&gt;, so entries come back without
        /// duplicates. Callers here treat a null result as no sites stored.
        /// </summary>
        public async Task<ICollection<string>> GetRemoteSites()
        {
            return await _localStorageService.GetItemAsync<HashSet<string>>(remoteSitesKey);
        }

        public async Task SetToken(JwtItem jwtItem)
        {
            await _localStorageService.SetItemAsync(jwtKey, jwtItem);
        }

        public async Task<JwtItem> GetToken()
        {
            return await _localStorageService.GetItemAsync<JwtItem>(jwtKey);
        }

        public async Task SetOidcItem(OidcItem oidcItem)
        {
            await _localStorageService.SetItemAsync(oidcKey, oidcItem);
        }

        public async Task<OidcItem> GetOidcItem()
        {
            return await _localStorageService.GetItemAsync<OidcItem>(oidcKey);
        }
        
        /// <summary>
        /// ClearAsync wipes every key, so the browser session id is read first and written back
        /// afterwards. This keeps the id used for anonymous metrics unchanged across a clear.
        /// </summary>
        public async Task Clear()
        {
            var sessionId = await GetBrowserSessionId();
            await _localStorageService.ClearAsync();
            await SetBrowserSessionId(sessionId);
        }

        public async Task ClearAndKeepRemoteSites()
        {
            // The sites must be read before Clear runs, because Clear removes them. A null read
            // skips the restore.
            var remoteSites = await GetRemoteSites();
            await Clear();
            if (remoteSites != null)
            {
                await SetRemoteSites(remoteSites);
            }
        }

        public async Task RemoveToken()
        {
            await _localStorageService.RemoveItemAsync(jwtKey);
        }

        public async Task<string> GetHost()
        {
            return await _localStorageService.GetItemAsync<string>(hostKey);
        }

        public async Task SetHost(string host)
        {
            await _localStorageService.SetItemAsync(hostKey, host);
        }

        public async Task<string> GetSessionId()
        {
            return await _localStorageService.GetItemAsync<string>(sessionIdKey);
        }

        public async Task SetSessionId(string sessionId)
        {
            await _localStorageService.SetItemAsync(sessionIdKey, sessionId);
        }

        public async Task<string> GetBrowserSessionId()
        {
            return await _localStorageService.GetItemAsync<string>(browserSessionIdKey);
        }

        public async Task SetBrowserSessionId(string sessionId)
        {
            await _localStorageService.SetItemAsync(browserSessionIdKey, sessionId);
        }

        /// <summary>
        /// A missing or empty value is replaced by a new Guid in the N format, 32 hex digits with
        /// no hyphens. The new id is saved, so later calls return the same id.
        /// </summary>
        public async Task<string> AutoBrowserSessionId()
        {
            var sessionId = await GetBrowserSessionId();
            if (string.IsNullOrEmpty(sessionId))
            {
                sessionId = Guid.NewGuid().ToString("N");
                await SetBrowserSessionId(sessionId);
            }
            return sessionId;
        }

        public async Task RemoveSessionId()
        {
            await _localStorageService.RemoveItemAsync(sessionIdKey);
        }

        /// <summary>
        /// The value is a nullable DateTime, so an absent override can be told apart from a set
        /// one. RemoveDateClockOverride deletes the key entirely.
        /// </summary>
        public async Task<DateTime?> GetDateClockOverride()
        {
            return await _localStorageService.GetItemAsync<DateTime?>(dateClockOverrideKey);
        }

        public async Task RemoveDateClockOverride()
        {
            await _localStorageService.RemoveItemAsync(dateClockOverrideKey);
        }

        public async Task SetDateClockOverride(DateTime? dateClockOverride)
        {
            await _localStorageService.SetItemAsync(dateClockOverrideKey, dateClockOverride);
        }

        public async Task<string> GetClockOverrideIanaTimeZone()
        {
            return await _localStorageService.GetItemAsync<string>(clockOverrideIanaTimeZoneKey);
        }

        public async Task RemoveClockOverrideIanaTimeZone()
        {
            await _localStorageService.RemoveItemAsync(clockOverrideIanaTimeZoneKey);
        }

        public async Task SetClockOverrideIanaTimeZone(string clockOverrideIanaTimeZone)
        {
            await _localStorageService.SetItemAsync(clockOverrideIanaTimeZoneKey, clockOverrideIanaTimeZone);
        }

        /// <summary>
        /// This is read as a non-nullable bool. UserSessionStorage falls back to it when no
        /// in-memory token is set.
        /// </summary>
        public async Task<bool> GetIsMetricTrackingDisabled()
        {
            return await _localStorageService.GetItemAsync<bool>(isMetricTrackingDisabledKey);
        }

        public async Task SetIsMetricTrackingDisabled(bool isMetricTrackingDisabled)
        {
            await _localStorageService.SetItemAsync(isMetricTrackingDisabledKey, isMetricTrackingDisabled);
        }
    }
}
