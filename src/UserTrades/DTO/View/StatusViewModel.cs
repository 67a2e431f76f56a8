/*
 * Holds one status name with its numeric timestamp for display.
 */
namespace MelroTra.Models.Academy.UserTrades.DTO.View;

public class StatusViewModel
{
    public string Status { get; set; }
    
    public long Timestamp { get; set; }
}
