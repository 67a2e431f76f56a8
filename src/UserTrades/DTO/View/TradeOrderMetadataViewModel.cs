/*
 * Carries a trade order's comment and its image as Base64 text.
 */
namespace MelroTra.Models.Academy.UserTrades.DTO.View;

public class TradeOrderMetadataViewModel
{
    public string Comment { get; set; }
    
    public string Base64Image { get; set; }
}
