/*
 * Holds one activity month's pay: its payment month, application counts, named line items and the
 * three amounts that add up to a total.
 */
namespace MineVik.Api.Models;

public class MapCompensation
{
    public int ActivityMonth { get; set; }
    public int ActivityYear { get; set; }
    public int PaymentMonth { get; set; }
    public int PaymentYear { get; set; }
    public int ApplicationsSubmitted { get; set; }
    public int ApplicationsApproved { get; set; }

    public List<MapCompensationItem> CompensationItems { get; set; }
    
    public decimal Base { get; set; }
    public decimal Bonus { get; set; }
    public decimal Promotion { get; set; }
    
    /// <summary>
    /// Recomputed on every read from Base, Bonus and Promotion; the amounts in CompensationItems
    /// are not added in.
    /// </summary>
    public decimal Total => this.Base + this.Bonus + this.Promotion;

    public MapCompensation()
    {
        // Starts the list empty so items can be added without first creating it.
        this.CompensationItems = new();
    }
}

public class MapCompensationItem
{
    public string Name { get; set; }
    public decimal Amount { get; set; }
}
