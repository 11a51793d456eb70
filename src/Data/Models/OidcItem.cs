/*
 * Carries a state string and a return URL together as one object.
 */
namespace MineVik.Data.Models;

public class OidcItem
{
  public string State { get; set; }
  public string ReturnUrl { get; set; }
}
