/*
 * A user's trade analysis of one instrument, which owns a history of status updates and the trade
 * orders placed under it. Both collections start as empty lists rather than null, so items can be
 * added straight away.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UserTrades
{
    public class AnalysisModel : BaseAcademyModel
    {
        public string Username { get; set; }
        public string Instrument { get; set; }
        public string Title { get; set; }
        public string MetadataUrl { get; set; }
        
        // Navigation property
        public ICollection<AnalysisStatusUpdateModel> AnalysisStatusUpdates { get; set; } = new List<AnalysisStatusUpdateModel>();
        
        // Navigation property for associated orders
        public ICollection<TradeOrderModel> Orders { get; set; } = new List<TradeOrderModel>();
    }
}
