/*
 * Holds a survey question and its rating options, each with a value, text, icon URL and selected
 * flag.
 */
namespace MineVik.Api.Models.SupportTicket;

public class SurveyQuestionItem
{
    public string? Question { get; set; }
    public List<SurveyQuestionRatingOptionItem>? RatingOptions { get; set; }
}

public class SurveyQuestionRatingOptionItem
{
    public string? Value { get; set; }
    public string? Text { get; set; }
    public string? IconUrl { get; set; }
    public bool IsSelected { get; set; }

    /// <summary>
    /// This is the only constructor, so each option is created with all four values given.
    /// </summary>
    public SurveyQuestionRatingOptionItem(string value, string text, string iconUrl, bool isSelected)
    {
        this.Value = value;
        this.Text = text;
        this.IconUrl = iconUrl;
        this.IsSelected = isSelected;
    }
}
