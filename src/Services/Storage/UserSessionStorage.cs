/*
 * Picks where each session value comes from on every call. When the in-memory store holds a token,
 * every getter reads the in-memory value; otherwise it reads browser local storage. There is no
 * per-field fallback: in token-lite mode a null in-memory session id is returned as null, even if
 * local storage holds one.
 */
using MineVik.Api.Models;

namespace MineVik.Services.Storage
{
    public class UserSessionStorage : IUserSessionStorage
    {
        private readonly IUserLocalStorage _userLocalStorage;
        private readonly IInMemoryStorage _memoryStorage;

        public UserSessionStorage(IUserLocalStorage userLocalStorage, IInMemoryStorage memoryStorage)
        {
            _userLocalStorage = userLocalStorage;
            _memoryStorage = memoryStorage;
        }

        public async Task<JwtItem> GetToken()
        {
            if (_memoryStorage.IsTokenLiteMode())
            {
                return _memoryStorage.GetToken();
            }
            else
            {
                return await _userLocalStorage.GetToken();
            }
        }

        public async Task<string> GetHost()
        {
            if (_memoryStorage.IsTokenLiteMode())
            {
                return _memoryStorage.GetHost();
            }
            else
            {
                return await _userLocalStorage.GetHost();
            }
        }

        /// <summary>
        /// UserLocalStorage keeps no role, so outside token-lite mode the fixed string "local" is
        /// returned.
        /// </summary>
        public async Task<string> GetRole()
        {
            if (_memoryStorage.IsTokenLiteMode())
            {
                return _memoryStorage.GetRole();
            }
            else
            {
                return "local";
            }
        }

        public async Task<string> GetSessionId()
        {
            if (_memoryStorage.IsTokenLiteMode())
            {
                return _memoryStorage.GetSessionId();
            }
            else
            {
                return await _userLocalStorage.GetSessionId();
            }
        }

        /// <summary>
        /// MetricService reads this flag only for authenticated users, to decide whether to skip
        /// sending a metric.
        /// </summary>
        public async Task<bool> GetIsMetricTrackingDisabled()
        {
            if (_memoryStorage.IsTokenLiteMode())
            {
                return _memoryStorage.GetIsMetricTrackingDisabled();
            }
            else
            {
                return await _userLocalStorage.GetIsMetricTrackingDisabled();
            }
        }
    }
}
