/*
 * Declares read-only asynchronous getters for the token, host, role, session id and metric
 * tracking flag, with no setters.
 */
using MineVik.Api.Models;

namespace MineVik.Services.Storage;

public interface IUserSessionStorage
{
    Task<JwtItem> GetToken();
    Task<string> GetHost();
    Task<string> GetRole();
    Task<string> GetSessionId();
    Task<bool> GetIsMetricTrackingDisabled();
}
