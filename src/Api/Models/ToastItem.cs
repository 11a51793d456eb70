/*
 * Holds a toast message's header and body text.
 */
namespace MineVik.Api.Models;

public class ToastItem
{
    public string? Header { get; set; }
    public string? Body { get; set; }
}
