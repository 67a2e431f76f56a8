/*
 * Running balance of a membership, kept as credit and debit totals together with its transactions.
 * CurrentBalance subtracts debit from credit and is computed, not stored.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships
{
    public class UserMembershipBalanceModel : BaseModel
    {
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        public string UserMembershipId { get; set; }
        public UserMembershipModel UserMembership { get; set; }
        /// <summary>
        /// Starts empty, so transactions can be added without a null check.
        /// </summary>
        public ICollection<UserMembershipTransactionModel> UserMembershipTransactions { get; set; } = new List<UserMembershipTransactionModel>();
        //Computed Properties
        public decimal CurrentBalance => this.Credit - this.Debit;

        
    }
}
