/*
 * Links one skill to one task by their ids and navigation properties, with an integer Level on
 * that link.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Skill
{
    public class SkillTaskModel
    {
        public string? SkillId { get; set; }
        public SkillModel? Skill { get; set; }

        public string? TaskId { get; set; }
        public TaskModel? Task { get; set; }

        public int Level { get; set; }
    }
}
