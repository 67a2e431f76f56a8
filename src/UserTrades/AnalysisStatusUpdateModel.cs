/*
 * One timestamped status entry in an analysis's history, linked back through AnalysisId.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UserTrades
{
    public class AnalysisStatusUpdateModel : BaseModel
    {
        /// <summary>
        /// Status is free text; this type enforces no fixed set of values.
        /// </summary>
        public string Status { get; set; }
        public long Timestamp { get; set; }

        public string AnalysisId { get; set; } // Foreign key to associate with AnalysisModel
        public AnalysisModel Analysis { get; set; }
    }
}
