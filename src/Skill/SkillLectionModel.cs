/*
 * Links one skill to one lection by their ids and navigation properties, with an integer Level on
 * that link.
 */
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Skill
{
    public class SkillLectionModel
    {
        public string? SkillId { get; set; }
        public SkillModel? Skill { get; set; }

        public string? LectionId { get; set; }
        public LectionModel? Lection { get; set; }

        public int Level { get; set; }
    }
}
