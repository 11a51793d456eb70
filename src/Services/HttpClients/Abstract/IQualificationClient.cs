/*
 * Declares qualification calls: fetch a quiz, post answers to get a verification back, and fetch
 * course data using the Scorm models.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.Qualification;
using MineVik.Api.Models.Qualification.Scorm;

namespace MineVik.Services.HttpClients.Abstract;

public interface IQualificationClient
{
    Task<ApiResponse<QuizItem>> GetQuiz();
    Task<ApiResponse<QuizVerification>> PostQuizAnswers(IEnumerable<QuizAnswer> quizAnswers);

    Task<ApiResponse<GetCourseResponse>> GetCourseData();
}
