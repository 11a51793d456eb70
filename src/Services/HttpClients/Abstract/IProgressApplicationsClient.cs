/*
 * Declares one asynchronous call that returns progress applications directly, not inside an
 * ApiResponse.
 */
using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface IProgressApplicationsClient
{
    Task<ProgressApplicationsItem> GetProgressApplicationsAsync();
}
