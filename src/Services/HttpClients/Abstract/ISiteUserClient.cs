/*
 * Extends IApiBaseClient with user calls for my info, program status and registration; the V2
 * writes return ApiResponseWithDetails around an ApiResponse.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.Registration;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;

namespace MineVik.Services.HttpClients.Abstract;

public interface ISiteUserClient : IApiBaseClient
{
    /// <summary>
    /// Same data as GetMyInfo but without the ApiResponse wrapper; the result may be null.
    /// </summary>
    Task<MyInfoItem?> GetMyInfoUnwrappedApiResponse();
    Task<ApiResponse<MyInfoItem>> GetMyInfo();
    Task<ApiResponseWithDetails<ApiResponse<ToastItem>>> PutMyInfoV2(MyInfoSubmission myInfoSubmission);
    Task<ApiResponse<ProgramStatusItem>> GetProgramStatus();
    Task<ApiResponseWithDetails<ApiResponse>> PostRegistrationSubmissionV2(
        RegistrationSubmission registrationSubmission);
}
