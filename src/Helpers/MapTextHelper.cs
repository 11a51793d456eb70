/*
 * Formats one map application tier as a single line of text.
 */
using MineVik.Api.Models;

namespace MineVik.Helpers;

public static class MapTextHelper
{
  public static string GetApplicationTierItemText(MapApplicationTierItem currentApplicationTierItem)
    {
      // Only counts above 1 add the plural "s", so 0 gives "0 Approval". For example, 3 approvals
      // in tier Gold at 25 give "3 Approvals x Gold (25)", with the amount shown by "C0" as
      // currency in the current culture with no decimals.
      var pluralText = currentApplicationTierItem.TierApplicationsApproved > 1 ? "s" : string.Empty;
      string result = $"{currentApplicationTierItem.TierApplicationsApproved} Approval{pluralText} x {currentApplicationTierItem.TierName} ({currentApplicationTierItem.TierAmountPerApplication.ToString("C0")})";
      return result;
    }

}
