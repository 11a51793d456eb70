/*
 * Pairs a physical page with the title shown for it.
 */
namespace MineVik.Api.Models;

public class PageTitleItem
{
    public string? PhysicalPage { get; set; }
    public string? Title { get; set; }
}
