/*
 * Reads and updates the user's info, reads program status and submits registrations through the
 * inherited helpers. The V2 methods use the WithDetails helpers and so return
 * ApiResponseWithDetails around the ApiResponse, while the reads use plain Get.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.Registration;
using MineVik.Data.Models;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class SiteUserClient : ApiUserClient, ISiteUserClient
{
    public SiteUserClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    public async Task<ApiResponse<MyInfoItem>> GetMyInfo()
    {
        return await Get<ApiResponse<MyInfoItem>>("SiteUser/MyInfo");
    }

    /// <summary>
    /// Calls GetMyInfo and returns Data only when a response arrived and IsError is false; a null
    /// response, an error and null Data all give null.
    /// </summary>
    public async Task<MyInfoItem> GetMyInfoUnwrappedApiResponse()
    {
        var response = await GetMyInfo();
        if (response != null && !response.IsError)
        {
            return response.Data;
        }

        return null;
    }

    /// <summary>
    /// Uses PUT on the same SiteUser/MyInfo route that GetMyInfo reads; the reply holds a
    /// ToastItem, not the updated info.
    /// </summary>
    public async Task<ApiResponseWithDetails<ApiResponse<ToastItem>>> PutMyInfoV2(MyInfoSubmission myInfoSubmission)
    {
        return await PutWithDetails<ApiResponse<ToastItem>, MyInfoSubmission>("SiteUser/MyInfo", myInfoSubmission);
    }

    /// <summary>
    /// Program status is returned inside ApiResponse without unwrapping.
    /// </summary>
    public async Task<ApiResponse<ProgramStatusItem>> GetProgramStatus()
    {
        return await Get<ApiResponse<ProgramStatusItem>>("SiteUser/ProgramStatus");
    }

    /// <summary>
    /// Registration posts the whole submission as the body; the inner ApiResponse is the
    /// non-generic one and carries no typed data.
    /// </summary>
    public async Task<ApiResponseWithDetails<ApiResponse>> PostRegistrationSubmissionV2(RegistrationSubmission registrationSubmission)
    {
        return await PostWithDetails<ApiResponse, RegistrationSubmission>("SiteUser/Register", registrationSubmission);
    }
}
