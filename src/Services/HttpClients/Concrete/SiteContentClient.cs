/*
 * Reads site content: a named content item through the inherited Get helper, and the global
 * message through HttpClient directly so the raw body text can be returned.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.CMS;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class SiteContentClient : ApiUserClient, ISiteContentClient
{
    public SiteContentClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    public async Task<SiteContentItem> GetContentItemByName(string friendlyName)
    {
        // The friendly name becomes the last path segment as given, and the item comes back
        // unwrapped.
        return await Get<SiteContentItem>("SiteContent/GetContentItemByName/" + friendlyName);
    }

    /// <summary>
    /// Returns the body as plain text without JSON parsing; 204 No Content and any exception give
    /// null, while every other status, errors included, returns whatever text the body held.
    /// </summary>
    public async Task<string> GetGlobalMessage()
    {
        try
        {
            var response = await HttpClient.GetAsync("SiteContent/GlobalMessage");
            var result = await response.Content.ReadAsStringAsync();
            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return null;
            }

            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
