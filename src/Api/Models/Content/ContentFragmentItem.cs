/*
 * Holds a piece of text with its text and background colors, both kept as strings.
 */
namespace MineVik.Api.Models.Content
{
    public class ContentFragmentItem
    {
        #region Properties
        public string Text { get; set; }
        public string TextColor { get; set; }
        public string BackgroundColor { get; set; }
        #endregion
    }
}
