/*
 * Reports whether an order is allowed and already redeemed. It holds the order detail and two
 * drop-down lists, one for countries and one for lens types, both starting empty.
 */
using System.Collections.Generic;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Api.Models.PrizeOrder
{
    public class PrizeOrderStatusItem
    {
        public bool IsAllowed { get; set; }
        public bool HasRedeemed { get; set; }
        public PrizeOrderDetailItem PrizeOrderDetail { get; set; }
        public List<DropDownListItem> DropDownCountries { get; set; } = new List<DropDownListItem>();
        public List<DropDownListItem> DropDownListLensTypes { get; set; } = new List<DropDownListItem>();
    }
}
