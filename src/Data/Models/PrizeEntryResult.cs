using System;
using MineVik.Services.Clock;

namespace MineVik.Data.Models
{
  /// <summary>
  /// Base of PrizeEntry. IsRedeemed and IsGiftCard are derived, so set FulfillmentDate and
  /// GidgetUrl instead.
  /// </summary>
  [System.Serializable]
  public class PrizeEntryResult
  {
    /// <summary>
    /// First name of the person claiming the prize
    /// </summary>
    public string NameFirst { get; set; }

    /// <summary>
    /// If redeemed, this will be the date and time that the prize was chosen
    /// </summary>
    public DateTime? FulfillmentDate { get; set; }

    /// <summary>
    /// If or is not redeemed
    /// </summary>
    public bool IsRedeemed => FulfillmentDate.HasValue;

    /// <summary>
    /// If the prize is a a gift card, this is the gift card url
    /// </summary>
    public string GidgetUrl { get; set; }
    
    /// <summary>
    /// Custom html content for what page to show after the person has claimed the prize
    /// </summary>
    public string PrizeClaimContent { get; set; }
    
    /// <summary>
    /// If the claim is expired or not started, this will house the campaign start date
    /// </summary>
    public DateTime CampaignStartDate { get; set; }
    
    /// <summary>
    /// If the claim is expired or not started, this will house the campaign end date
    /// </summary>
    public DateTime CampaignEndDate { get; set; }

    /// <summary>
    /// Whether or not the prize claimed is a gift card that will redirect
    /// </summary>
    public bool IsGiftCard => !string.IsNullOrEmpty(GidgetUrl);
    
    /// <summary>
    /// Strict comparison, so at exactly CampaignStartDate this is still false. The clock is passed
    /// in, so tests can supply a fixed or offset clock.
    /// </summary>
    public bool IsStarted(IClockService clockService)
    {
      return CampaignStartDate < clockService.Now();
    }

    /// <summary>
    /// Whether or not the campaign the prize claim belongs to is expired
    /// </summary>
    /// <param name="clockService"></param>
    /// <returns></returns>
    public bool IsExpired(IClockService clockService)
    {
      // Strict comparison, so at exactly CampaignEndDate the campaign is not yet expired.
      return clockService.Now() > CampaignEndDate;
    }
  }
}
