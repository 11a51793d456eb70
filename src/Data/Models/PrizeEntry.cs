using System;

namespace MineVik.Data.Models
{
  /// <summary>
  /// Full prize claim record. NameFirst, FulfillmentDate, GidgetUrl, the campaign dates and the
  /// derived IsRedeemed and IsGiftCard come from PrizeEntryResult. IsRedeemed is therefore still
  /// driven only by FulfillmentDate. CampaignId is a nullable int kept apart from the Guid
  /// PrizeCampaignId, and the two are not linked here.
  /// </summary>
  [System.Serializable]
  public class PrizeEntry : PrizeEntryResult
  {
    /// <summary>
    /// Employee Number of the person who claimed the prize
    /// </summary>
    public string EmployeeNumber { get; set; }
    
    /// <summary>
    /// Last Name of the person who claimed the prize
    /// </summary>
    public string NameLast { get; set; }

    /// <summary>
    /// Email Address of the person who claimed the prize
    /// </summary>
    public string EmailAddress { get; set; }

    /// <summary>
    /// Database primary key for the table that holds prize claims
    /// </summary>
    public Guid PrizeClaimId { get; set; }

    /// <summary>
    /// Database foreign key to the campaign that this prize claim was a part of
    /// </summary>
    public Guid PrizeCampaignId { get; set; }

    /// <summary>
    /// Database foreign key to the prize that was redeemed
    /// </summary>
    public Guid PrizeId { get; set; }
    
    /// <summary>
    /// Name of the prize chosen
    /// </summary>
    public string PrizeName { get; set; }

    /// <summary>
    /// Value of the prize
    /// </summary>
    public decimal PrizeValue { get; set; }

    /// <summary>
    /// Date and time that the record was created, based on UTC
    /// </summary>
    public DateTime CreatedDate { get; set; }

    /// <summary>
    /// If putting prize fulfillment through nGage, gets the nGage Vendor Id
    /// </summary>
    public int? NGCVendorId { get; set; }

    /// <summary>
    /// If putting prize fulfillment through nGage, gets the promotion id
    /// </summary>
    public int? CampaignId { get; set; }

    /// <summary>
    /// Strategy used for fulfilling the claimed prize
    /// </summary>
    public string FulfillmentStrategyId { get; set; }

    /// <summary>
    /// The transaction id or unique identifier that returns from the fulfillment strategy
    /// </summary>
    public string FulfillmentReferenceId { get; set; }

    /// <summary>
    /// The promotion item that was chosen to fulfill the prize
    /// </summary>
    public Guid? PromotionItemId { get; set; }

    /// <summary>
    /// The 32-character key used to check a prize claim that has been sent to an employee
    /// </summary>
    public string PrizeClaimKey { get; set; }

    /// <summary>
    /// When the campaign is recreated due to an expired prize being re-claimed, hold on to the new promotion name here (can revise later)
    /// </summary>
    public string NewPromotionName { get; set; }

    /// <summary>
    /// Site content (ie prize claim landing page) that the prize claim is connected to
    /// </summary>
    public Guid? CampaignSiteContentId { get; set; }
    
    /// <summary>
    /// KeyName of the prize claim landing page
    /// </summary>
    public string CampaignKeyName { get; set; }

    /// <summary>
    /// Name of the site content that the link was sent to
    /// </summary>
    public string CampaignName { get; set; }
  }
}
