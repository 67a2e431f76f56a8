/*
 * Records one status change of a trade order at a long-valued timestamp, tied to the order through
 * TradeOrderId.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UserTrades
{
    public class TradeOrderStatusUpdateModel : BaseModel
    {
        public string Status { get; set; }
        public long Timestamp { get; set; }
        
        // Foreign key to associate with TradeOrderModel
        public string TradeOrderId { get; set; }
        public TradeOrderModel TradeOrder { get; set; }
    }
}
