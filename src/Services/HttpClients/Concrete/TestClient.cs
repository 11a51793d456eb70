/*
 * Posts a test submission through the inherited PostWithDetails helper. It also exposes the base
 * class's error parser through the ITestClient interface.
 */
using System.Net.Http;
using System.Threading.Tasks;
using MineVik.Api.Models;
using MineVik.Api.Models.Test;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Concrete;

public class TestClient : ApiUserClient, ITestClient
{
  public TestClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }

  public Task<ApiResponseWithDetails<TestSubmission>> PostTest(TestSubmission testSubmission)
  {
    return PostWithDetails<TestSubmission, TestSubmission>($"Test/Test", testSubmission);
  }

  /// <summary>
  /// This is an explicit interface implementation, callable only through an ITestClient reference,
  /// and it forwards to the base method.
  /// </summary>
  bool ITestClient.TryParseErrorResponse<T>(string rawResponse, out T parsedError)
  {
    return base.TryParseErrorResponse<T>(rawResponse, out parsedError);
  }
}
