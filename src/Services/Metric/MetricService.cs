/*
 * Turns a MetricServiceRequest into a MetricRequest and sends it down one of two paths, chosen by
 * authentication state. Signed-in users are tracked under the session id from session storage
 * through IMetricClient, and are skipped when tracking is disabled. Anonymous visitors get a
 * browser session id from local storage, created on first use, and their metrics go through
 * IExternalMetricClient.
 */
using MineVik.Services.Auth;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Storage;
using MineVik.Api.Models;

namespace MineVik.Services.Metric
{
    public class MetricService : IMetricService
    {
        private readonly IMetricClient _metricClient;
        private readonly IExternalMetricClient _externalMetricClient;
        private readonly IAuthReadService _authReadService;
        private readonly IUserSessionStorage _userSessionStorage;
        private readonly IUserLocalStorage _userLocalStorage;

        public MetricService(IMetricClient metricClient, IExternalMetricClient externalMetricClient,
            IAuthReadService authService, IUserSessionStorage userSessionStorage, IUserLocalStorage userLocalStorage)
        {
            _metricClient = metricClient;
            _externalMetricClient = externalMetricClient;
            _authReadService = authService;
            _userSessionStorage = userSessionStorage;
            _userLocalStorage = userLocalStorage;
        }

        public async Task<ApiResponse<MetricItem>> CreateMetric(MetricServiceRequest metricServiceRequest)
        {
            // All eight descriptive fields are copied one to one. SessionId stays unset until the
            // branch below picks its source.
            var metricRequest = new MetricRequest
            {
                Source = metricServiceRequest.Source,
                Screen = metricServiceRequest.Screen,
                Subscreen = metricServiceRequest.Subscreen,
                Action = metricServiceRequest.Action,
                Notes = metricServiceRequest.Notes,
                Target = metricServiceRequest.Target,
                ActionMetric = metricServiceRequest.ActionMetric,
                ApplicationVersion = metricServiceRequest.ApplicationVersion
            };

            if (await _authReadService.GetIsAuthenticated())
            {
                //Don't record if _isMetricTrackingDisabled
                if (await _userSessionStorage.GetIsMetricTrackingDisabled())
                {
                    // Callers get null here instead of an ApiResponse and must handle it; no
                    // request is made.
                    return null;
                }

                var sessionId = await _userSessionStorage.GetSessionId();

                metricRequest.SessionId = sessionId;

                return await _metricClient.CreateMetric(metricRequest);
            }
            else
            {
                // The anonymous branch never checks the tracking-disabled flag, so these metrics
                // are sent regardless of it.
                var sessionId = await _userLocalStorage.AutoBrowserSessionId();
                metricRequest.SessionId = sessionId;
                return await _externalMetricClient.CreateExternalMetric(metricRequest);
            }
        }
    }
}
