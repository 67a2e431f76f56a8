/*
 * One credit or debit entry on a membership balance. It records sender and recipient names and
 * emails, a description, a timestamp and a finance transaction id.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships
{
    public class UserMembershipTransactionModel : BaseModel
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
        
        /// <summary>
        /// Links the entry to its owning balance. Value below is credit minus debit, so a credit of
        /// 40 alone gives 40.
        /// </summary>
        public string UserMembershipBalanceId { get; set; }
        public UserMembershipBalanceModel UserMembershipBalance { get; set; }
        
        //Computed Properties
        public decimal Value => this.Credit - this.Debit;
    }
}
