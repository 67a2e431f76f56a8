/*
 * View of one analysis with its status history and orders. AnalysisMetadata has no initializer and
 * the map profile ignores it, so it stays null unless set separately.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.UserTrades.DTO.View;

namespace MelroTra.Models.Academy.UserTrades.Views;

public class AnalysisViewModel : BaseAcademyModel
{
    public string Username { get; set; }
    public string Instrument { get; set; }
    public string Title { get; set; }
    public AnalysisMetadataViewModel AnalysisMetadata { get; set; }
    public ICollection<StatusViewModel> Statuses { get; set; } = new List<StatusViewModel>();
    public ICollection<TradeOrderViewModel> Orders { get; set; } = new List<TradeOrderViewModel>();
}
