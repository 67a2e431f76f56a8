/*
 * Input shapes for an analysis and a trade order. Each mirrors its entity's editable fields but
 * nests a metadata object where the entity stores a metadata URL, and neither carries timestamps.
 */
using MelroTra.Models.Academy.UserTrades.DTO.View;

namespace MelroTra.Models.Academy.UserTrades.Inputs;

public class AnalysisInputModel
{
    public string Instrument { get; set; }
    
    public string Title { get; set; }
    
    public AnalysisMetadataViewModel AnalysisMetadata { get; set; }
}

public class TradeOrderInputModel
{
    public long OrderId { get; set; }
    
    public string Label { get; set; }
    
    public string OrderType { get; set; }
    
    public decimal Volume { get; set; }
    
    public decimal EntryPrice { get; set; }
    
    public decimal StopLoss { get; set; }
    
    public decimal TakeProfit { get; set; }
    
    public decimal ClosePrice { get; set; }
    
    /// <summary>
    /// This is a single status string, whereas the trade order view exposes a list of timestamped
    /// statuses.
    /// </summary>
    public string OrderStatus { get; set; }
    
    public TradeOrderMetadataViewModel TradeOrderMetadata { get; set; }
}
