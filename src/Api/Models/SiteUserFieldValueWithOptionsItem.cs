/*
 * Pairs a field's display name and value with its drop-down options.
 */
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Api.Models;

public class SiteUserFieldValueWithOptionsItem
{
    public string? DisplayName { get; set; }
    public string? Value { get; set; }
    public List<DropDownListItem> Options { get; set; } = null!;
}
