/*
 * View of one balance entry with sender, recipient, amounts, description, time and a finance
 * transaction id. Value is credit minus debit, so a debit of 25 alone gives -25.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View;

public class UserMembershipTransactionViewModel : BaseModel
{
    public string From { get; set; }
    public string FromEmail { get; set; }

    public string To { get; set; }
    public string ToEmail { get; set; }

    public decimal Credit { get; set; }
    public decimal Debit { get; set; }
    
    public string Description { get; set; }
    
    public long Timestamp { get; set; }
    
    public string UserFinanceTxId { get; set; }
    
    //Computed Properties
    public decimal Value => this.Credit - this.Debit;
}
