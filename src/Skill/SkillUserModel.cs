/*
 * Tracks a user's attempt at a skill, working out completion from answer counts and expiry from
 * creation time and the skill's limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.Skill
{
    public class SkillUserModel : BaseAcademyModel
    {
        public string? SkillId { get; set; }
        public SkillModel? Skill { get; set; }
        /// <summary>
        /// If Skill is not loaded, the nullable count is null, never equals the answer count, and
        /// this gives false.
        /// </summary>
        public bool Finished { get => Skill?.SkillTasks.Count() == UserAnswers.Count(); }
        public bool Expired 
        { 
            get
            {
                // A zero or negative limit or CreateDate means no expiry; with CreateDate 1000 and
                // a 30 minute limit, expiry comes after second 2800.
                if (Skill.MaximumDuration <= 0 || CreateDate <= 0)
                {
                    return false;
                }
                else
                {
                    var date = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    return date > (CreateDate + (Skill.MaximumDuration * 60));
                }
            }
        }

        public ICollection<TaskUserAnswerModel> UserAnswers { get; set; } = new List<TaskUserAnswerModel>();
    }
}
