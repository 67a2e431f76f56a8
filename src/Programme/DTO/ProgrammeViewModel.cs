/*
 * Read shape of a programme, adding memberships, assets and leveled skill and lection links to the
 * shared base fields. ProgrammeMapProfile ignores these four lists in both directions, so a
 * mapping from ProgrammeModel leaves them empty unless they are filled separately.
 */
using System.ComponentModel.DataAnnotations;
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Skill.DTO.View;

namespace MelroTra.Models.Academy.Programme.DTO;
public class ProgrammeViewModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Teaser { get; set; }
    public string Description { get; set; }
    public string ImageUrl { get; set; }
    public string VideoUrl { get; set; }

    public List<MembershipViewModel> Memberships { get; set; } = [];
    public List<AssetViewModel> Assets { get; set; } = [];
    public List<ProgrammeSkillViewModel> ProgrammeSkills { get; set; } = [];
    public List<ProgrammeLectionViewModel> ProgrammeLections { get; set; } = [];
}
