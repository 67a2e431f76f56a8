/*
 * Stored programme: text fields plus collections of skill, lection, membership and asset link rows
 * and of user memberships. Each collection starts empty, so link rows can be added to a new
 * programme without a null check.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.UsersMemberships;

namespace MelroTra.Models.Academy.Programme;

public class ProgrammeModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Teaser { get; set; }
    public string Description { get; set; }
    public string ImageUrl { get; set; }
    public string VideoUrl { get; set; }

    public ICollection<ProgrammeSkillModel> ProgrammeSkills { get; set; } = [];
    public ICollection<ProgrammeLectionModel> ProgrammeLections { get; set; } = [];
    public ICollection<ProgrammeMembershipModel> ProgrammeMemberships { get; set; } = [];
    public ICollection<ProgrammeAssetsModel> ProgrammeAssets { get; set; } = [];
    public ICollection<UserMembershipModel> UserMemberships { get; set; } = [];
}
