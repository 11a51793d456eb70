/*
 * Holds per-instance session values in plain fields: a token, host, role, session id and a
 * metric-tracking flag. Its getters and setters read or replace these fields directly. Setting a
 * non-null token makes IsTokenLiteMode true, and UserSessionStorage uses that to choose this store
 * over browser local storage. Nothing is persisted, so values last only as long as the instance.
 */
using MineVik.Api.Models;

namespace MineVik.Services.Storage
{
    public class InMemoryStorage : IInMemoryStorage
    {
        private JwtItem _jwtItem { get; set; }

        private string _sessionId { get; set; }

        private string _host { get; set; }

        private string _role { get; set; }

        private bool _isMetricTrackingDisabled { get; set; }

        public void Clear()
        {
            _jwtItem = null;
            _sessionId = null;
            _host = null;
            _role = null;
            // The flag returns to false, its default, so a cleared store reports tracking as
            // enabled and IsTokenLiteMode as false.
            _isMetricTrackingDisabled = false;
        }

        public string GetHost()
        {
            return _host;
        }

        public void SetHost(string host)
        {
            _host = host;
        }

        public string GetRole()
        {
            return _role;
        }

        public void SetRole(string role)
        {
            _role = role;
        }

        public JwtItem GetToken()
        {
            return _jwtItem;
        }

        public bool IsTokenLiteMode()
        {
            return _jwtItem != null;
        }

        public void SetToken(JwtItem jwtItem)
        {
            _jwtItem = jwtItem;
        }

        public string GetSessionId()
        {
            return _sessionId;
        }

        public void SetSessionId(string sessionId)
        {
            _sessionId = sessionId;
        }

        public bool GetIsMetricTrackingDisabled()
        {
            return _isMetricTrackingDisabled;
        }

        public void SetIsMetricTrackingDisabled(bool isMetricTrackingDisabled)
        {
            _isMetricTrackingDisabled = isMetricTrackingDisabled;
        }


    }
}
