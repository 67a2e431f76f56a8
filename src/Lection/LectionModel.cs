/*
 * Entity for a lection, holding a title, a description and a price. It also holds four join
 * collections that link it to resources, tasks, skills and programmes. Each collection starts as
 * an empty list, so a new instance can be iterated or added to without a null check.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Resources;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Lection;

/// <summary>
/// Price is required and stored with precision 18,2, as LectionConfiguration sets it.
/// </summary>
public class LectionModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }

    // Navigation properties
    public ICollection<LectionResourceModel> LectionResources { get; set; } = [];
    public ICollection<LectionTaskModel> LectionTasks { get; set; } = [];
    public ICollection<SkillLectionModel> SkillLections { get; set; } = [];
    public ICollection<ProgrammeLectionModel> ProgrammeLections { get; set; } = [];
}
