namespace MineVik.Api.Models.Qualification
{
    /// <summary>
    /// A quiz question as graded or missed.
    /// </summary>
    public class QuizQuestion
    {
    }
}
