/*
 * Carries the fields a client sends for a programme: its text fields, skills and lections each
 * paired with a Level, and memberships and assets as view models. ProgrammeMapProfile ignores
 * ProgrammeModel's skill, lection and membership collections when mapping from this type, so
 * mapping alone does not fill them.
 */
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Skill.DTO.View;
namespace MelroTra.Models.Academy.Programme.DTO;
public class ProgrammeInputModel
{
    public string Title { get; set; }
    public string Teaser { get; set; }
    public string Description { get; set; }
    public string ImageUrl { get; set; }
    public string VideoUrl { get; set; }

    public List<ProgrammeSkillInputModel> ProgrammeSkills { get; set; } = [];
    public List<ProgrammeLectionInputModel> ProgrammeLections { get; set; } = [];
    public List<MembershipViewModel> Memberships { get; set; } = [];
    public List<AssetViewModel> Assets { get; set; } = [];
}

public class ProgrammeLectionInputModel
{
    public LectionViewModel Lection { get; set; }
    public int Level { get; set; }
}

public class ProgrammeSkillInputModel
{
    public SkillViewModel Skill { get; set; }
    public int Level { get; set; }
}
