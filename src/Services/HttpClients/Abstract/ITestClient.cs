/*
 * Declares posting a test submission, plus a generic parser that reports whether a raw error
 * response could be read as T.
 */
using MineVik.Api.Models.Test;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface ITestClient
{
    Task<ApiResponseWithDetails<TestSubmission>> PostTest(TestSubmission testSubmission);
    bool TryParseErrorResponse<T>(string rawResponse, out T? parsedError);
}
