using MineVik.Api.Models;
using MineVik.Api.Models.Passport;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the passport with the details of the HTTP call.
/// </summary>
public interface IPassportClient
{
    Task<ApiResponseWithDetails<ApiResponse<PassportItem>>> GetPassport();
}
