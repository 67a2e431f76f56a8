/*
 * Join entity linking a programme to a membership; the pair of ids forms its key.
 */
using MelroTra.Models.Academy.Membership;

namespace MelroTra.Models.Academy.Programme;

public class ProgrammeMembershipModel
{
    public string ProgrammeId { get; set; }
    public ProgrammeModel Programme { get; set; }
    public string MembershipId { get; set; }
    public MembershipModel Membership { get; set; }
}
