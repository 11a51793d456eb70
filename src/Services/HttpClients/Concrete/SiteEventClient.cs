/*
 * Posts a site event and gets back a target URL, through ApiAdminClient's Post helper, with a body
 * built from local storage and the current navigation state.
 */
using MineVik.Api.Models;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class SiteEventClient : ApiAdminClient, ISiteEventClient
{
    private readonly IUserLocalStorage _userLocalStorage;
    private readonly NavigationManager _navigationManager;

    public SiteEventClient(HttpClient httpClient, IConfiguration config, IUserLocalStorage userLocalStorage, NavigationManager navigation)
        : base(httpClient, config)
    {
        _userLocalStorage = userLocalStorage;
        _navigationManager = navigation;
    }

    public async Task<ApiResponse<string>> GetTargetUrlAsync(string seKey)
    {
        // The browser session id comes from local storage and, with the key and current page, goes
        // into every event.
        string browserSessionId = await _userLocalStorage.AutoBrowserSessionId();
        // The page is recorded as the current URI made relative to the app's base URI by
        // NavigationManager; the last constructor argument is passed as null.
        SiteEventItem siteEventItem = new SiteEventItem(seKey, browserSessionId, _navigationManager.ToBaseRelativePath(_navigationManager.Uri), null);
        var jwt = await _userLocalStorage.GetToken();
        // With no stored token the event is posted without an employee number, so the request
        // still goes out when no user token is present.
        if (jwt != null)
        {
            siteEventItem.EmployeeNumber = jwt.EmployeeNumber;
        }
        return await Post<ApiResponse<string>, SiteEventItem>("SiteEvent/TargetUrl", siteEventItem);
    }
}
