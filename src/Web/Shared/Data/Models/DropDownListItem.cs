namespace MineVik.Web.Shared.Data.Models;

/// <summary>
/// One option of a drop-down list: the text shown and the value sent.
/// </summary>
public class DropDownListItem
{
    public string? Text { get; set; }
    public string? Value { get; set; }
}
