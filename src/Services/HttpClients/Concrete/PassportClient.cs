/*
 * Fetches the passport through GetWithDetails instead of Get, so callers receive an
 * ApiResponseWithDetails around the inner ApiResponse.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.Passport;
using MineVik.Data.Models;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Data.Models;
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
public class PassportClient : ApiUserClient, IPassportClient
{
    public PassportClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The outer wrapper comes from the inherited GetWithDetails; the inner ApiResponse carries the
    /// PassportItem.
    /// </summary>
    public async Task<ApiResponseWithDetails<ApiResponse<PassportItem>>> GetPassport()
    {
        return await GetWithDetails<ApiResponse<PassportItem>>("Passport");
    }
}
