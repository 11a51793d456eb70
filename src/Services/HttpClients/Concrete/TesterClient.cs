/*
 * Reads the tester record from the "Tester" route and updates tester settings with a PUT to
 * "Tester/Settings". Both use the ApiUserClient helpers and return their results unchanged.
 */
using System;
using System.Threading.Tasks;
using MineVik.Api.Models;
using MineVik.Api.Models.Tester;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Concrete;

public class TesterClient : ApiUserClient, ITesterClient
{
  public TesterClient(System.Net.Http.HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }
  
  public async Task<ApiResponse<TesterItem>> GetTester()
  {
    var response = await Get<ApiResponse<TesterItem>>("Tester");
    return response;
  }

  public async Task<ApiResponse> PutTesterSettings(TesterSettingsSubmission testerSettingsSubmission)
  {
    // The PUT result is the plain ApiResponse, with no data payload type.
    var response = await Put<ApiResponse, TesterSettingsSubmission>("Tester/Settings", testerSettingsSubmission);
    return response;
  }
}
