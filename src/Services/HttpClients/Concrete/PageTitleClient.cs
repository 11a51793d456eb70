/*
 * Looks up the title for a page by sending its physical page name as a query string parameter
 * through the inherited Get helper.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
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

public class PageTitleClient : ApiUserClient, IPageTitleClient
{
    public PageTitleClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The name is appended as it stands, for example "about" gives the route
    /// PageTitle?physicalPage=about.
    /// </summary>
    public async Task<ApiResponse<PageTitleItem>> GetPageTitle(string physicalPage)
    {
        return await Get<ApiResponse<PageTitleItem>>("PageTitle?physicalPage=" + physicalPage);
    }
}
