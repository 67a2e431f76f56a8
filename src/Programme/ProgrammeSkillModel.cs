/*
 * Join entity giving a skill a Level within a programme; keyed on both ids.
 */
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Programme;

public class ProgrammeSkillModel
{
    public string ProgrammeId { get; set; }
    public ProgrammeModel Programme { get; set; }
    public string SkillId { get; set; }
    public SkillModel Skill { get; set; }
    public int Level { get; set; }
}
