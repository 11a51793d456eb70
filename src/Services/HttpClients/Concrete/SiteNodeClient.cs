/*
 * Fetches the site nodes for the web portal with one GET through the inherited Get helper.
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

public class SiteNodeClient : ApiUserClient, ISiteNodeClient
{
    public SiteNodeClient(HttpClient httpClient,
        IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The nodes come back as an IEnumerable inside ApiResponse, passed on without checks.
    /// </summary>
    public async Task<ApiResponse<IEnumerable<SiteNodeItem>>> GetWebPortalNodes()
    {
        return await Get<ApiResponse<IEnumerable<SiteNodeItem>>>("SiteNode/WebPortalNodes");
    }
}
