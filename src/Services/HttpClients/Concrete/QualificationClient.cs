/*
 * Loads a quiz and course data and submits quiz answers, each method using one inherited helper
 * with a fixed route.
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
using MineVik.Api.Models.Qualification;
using MineVik.Api.Models.Qualification.Scorm;

namespace MineVik.Services.HttpClients.Concrete;

public class QualificationClient : ApiUserClient, IQualificationClient
{
    public QualificationClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    public async Task<ApiResponse<QuizItem>> GetQuiz()
    {
        return await Get<ApiResponse<QuizItem>>("Qualification/Quiz");
    }

    /// <summary>
    /// Answers go out with PUT, not POST; the whole collection is the request body and the reply
    /// carries a QuizVerification inside ApiResponse.
    /// </summary>
    public async Task<ApiResponse<QuizVerification>> PostQuizAnswers(IEnumerable<QuizAnswer> quizAnswers)
    {
        return await Put<ApiResponse<QuizVerification>, IEnumerable<QuizAnswer>>("Qualification/QuizAnswers", quizAnswers);
    }

    /// <summary>
    /// Course data comes back as a GetCourseResponse inside ApiResponse, passed on unchanged.
    /// </summary>
    public async Task<ApiResponse<GetCourseResponse>> GetCourseData()
    {
        return await Get<ApiResponse<GetCourseResponse>>("Qualification/CourseData");
    }
}
