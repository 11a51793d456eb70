/*
 * Models a quiz for one program and associate, with button texts and a set of questions, plus a
 * read-only wrapper around a content string.
 */
using System.Text.Json.Serialization;

namespace MineVik.Api.Models;

public class ContentObject
{
    /// <summary>
    /// Serialised under the name Content; with no setter, the value is set only through the
    /// constructor.
    /// </summary>
    [JsonPropertyName("Content")]
    public string Content { get; }

    public ContentObject(string content)
    {
        this.Content = content;
    }
}

public class QuizItem
{
    public int ProgramId { get; set; }

    public Guid AssociateId { get; set; }
    public string? TextContinue { get; set; }
    public string? TextRestart { get; set; }
    public string? TextTryAgain { get; set; }
    public string? TextComplete { get; set; }
    public string? TextNext { get; set; }
    public string? TextPrevious { get; set; }
    public ICollection<QuizQuestionItem> Questions { get; set; }

    public QuizItem()
    {
        // A HashSet keeps no order, and since QuizQuestionItem does not override equality,
        // duplicates are judged by reference.
        this.Questions = new HashSet<QuizQuestionItem>();
    }
}

/// <summary>
/// One quiz question; a QuizAnswer sends its QuestionId back.
/// </summary>
public class QuizQuestionItem
{
    public Guid QuestionId { get; set; }
}
