/*
 * Balance view holding credit and debit totals plus its transactions. CurrentBalance is credit
 * minus debit, so 100 and 130 give -30.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View
{
    public class UserMembershipBalanceViewModel : BaseModel
    {
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        public ICollection<UserMembershipTransactionViewModel> UserMembershipTransactions { get; set; } = new List<UserMembershipTransactionViewModel>();
        //Computed Properties
        public decimal CurrentBalance => this.Credit - this.Debit;
    }
}
