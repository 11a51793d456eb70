namespace MineVik.Api.Models.PrizeOrder
{
    /// <summary>
    /// Details of one prize order.
    /// </summary>
    public class PrizeOrderDetailItem
    {
    }
}
