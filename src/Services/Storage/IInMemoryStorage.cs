/*
 * Declares synchronous get and set pairs for the token, host, role, session id and metric tracking
 * flag, plus Clear and a token lite-mode check.
 */
using MineVik.Api.Models;

namespace MineVik.Services.Storage;

public interface IInMemoryStorage
{
    void Clear();
    bool IsTokenLiteMode();
    JwtItem GetToken();
    void SetToken(JwtItem jwtItem);
    string GetHost();
    void SetHost(string host);
    string GetRole();
    void SetRole(string role);
    string GetSessionId();
    void SetSessionId(string sessionId);
    bool GetIsMetricTrackingDisabled();
    void SetIsMetricTrackingDisabled(bool isMetricTrackingDisabled);
}
