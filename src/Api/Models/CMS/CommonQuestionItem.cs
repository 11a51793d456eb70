/*
 * Holds one question's text paired with its answer text.
 */
namespace MineVik.Api.Models.CMS
{
    public class CommonQuestionItem
    {
        public string Text { get; set; }
        public string Answer { get; set; }
    }
}
