/*
 * Describes a skill: its title, pass threshold, price and time limit, plus the link collections to
 * its tasks, programmes and lections.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Skill
{
    public class SkillModel : BaseAcademyModel
    {
        public string? Title { get; set; }
        public string? Description { get; set; }
        public decimal MinPointForPass { get; set; }
        public decimal Price { get; set; }
        public long MaximumDuration { get; set; } // in minutes
        /// <summary>
        /// This has no setter and no backing field, so every skill reports 100 whatever data is
        /// stored.
        /// </summary>
        public int MaxPoints { get => 100; }


        /// <summary>
        /// The collections start as empty lists, so a newly created skill has none that are null.
        /// </summary>
        public ICollection<SkillTaskModel> SkillTasks { get; set; } = new List<SkillTaskModel>();
        public ICollection<ProgrammeSkillModel> ProgrammeSkills { get; set; } = new List<ProgrammeSkillModel>();
        public ICollection<SkillLectionModel> SkillLections { get; set; } = new List<SkillLectionModel>();

    }
}
