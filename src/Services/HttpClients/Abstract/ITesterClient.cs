/*
 * Declares fetching the tester item, which may be null, and saving tester settings.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.Tester;

namespace MineVik.Services.HttpClients.Abstract;

public interface ITesterClient
{
    Task<ApiResponse<TesterItem?>> GetTester();
    Task<ApiResponse> PutTesterSettings(TesterSettingsSubmission testerSettingsSubmission);
}
