/*
 * Carries an analysis's image as Base64 text along with its description.
 */
namespace MelroTra.Models.Academy.UserTrades.DTO.View;

public class AnalysisMetadataViewModel
{
    public string Base64Image { get; set; }
    
    public string AnalysisDescription { get; set; }
}
