/*
 * Read shape of a trade order: the stored order fields, its metadata object, its creation and
 * update timestamps, and its status history.
 */
using System.Collections;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.UserTrades.DTO.View;

namespace MelroTra.Models.Academy.UserTrades.Views;

public class TradeOrderViewModel : BaseModel
{
    public long OrderId { get; set; }
    
    public string Label { get; set; }
    
    public string OrderType { get; set; }
    
    public decimal Volume { get; set; }
    
    public decimal EntryPrice { get; set; }
    
    public decimal StopLoss { get; set; }
    
    public decimal TakeProfit { get; set; }
    
    public decimal ClosePrice { get; set; }

    public TradeOrderMetadataViewModel TradeOrderMetadata { get; set; }
    
    public long CreateTimestamp { get; set; }
    
    public long LastUpdateTimestamp { get; set; }
    
    /// <summary>
    /// Starts as an empty list, so a view built without statuses enumerates nothing instead of
    /// hitting null.
    /// </summary>
    public ICollection<StatusViewModel> Statuses { get; set; } = new List<StatusViewModel>();
}
