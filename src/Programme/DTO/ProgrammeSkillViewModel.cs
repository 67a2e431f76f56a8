/*
 * Read shape pairing a skill view with the Level it has in a programme.
 */
using System.ComponentModel.DataAnnotations;
using MelroTra.Models.Academy.Skill.DTO.View;

namespace MelroTra.Models.Academy.Programme.DTO;
public class ProgrammeSkillViewModel
{
    public SkillViewModel Skill { get; set; }
    public int Level { get; set; }
}
