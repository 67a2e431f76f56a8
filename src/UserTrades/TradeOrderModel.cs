using System.Collections.Generic;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UserTrades
{
    public class TradeOrderModel : BaseModel
    {
        /// <summary>
        /// This number is separate from the entity's own key; it is an alternate key, so each order
        /// value can appear in one row only.
        /// </summary>
        public long OrderId { get; set; }
        public string Label { get; set; }
        public string OrderType { get; set; }
        /// <summary>
        /// All price and volume fields are decimal so trade values stay exact.
        /// </summary>
        public decimal Volume { get; set; }
        public decimal EntryPrice { get; set; }
        public decimal StopLoss { get; set; }
        public decimal TakeProfit { get; set; }
        public decimal ClosePrice { get; set; }

        public string MetadataUrl { get; set; }
        /// <summary>
        /// Both timestamps are plain numbers; keep them in the same unit so comparing them stays
        /// meaningful.
        /// </summary>
        public long CreateTimestamp { get; set; }
        public long LastUpdateTimestamp { get; set; }
        
        // Foreign key
        public string AnalysisId { get; set; }
        
        // Navigation property
        public ICollection<TradeOrderStatusUpdateModel> TradeOrderStatusUpdates { get; set; } = new List<TradeOrderStatusUpdateModel>();
        
        // Reference back to parent analysis
        public AnalysisModel Analysis { get; set; }
    }
}
