/*
 * Shapes lection output, inheriting Id, timestamps and creator id from BaseAcademyModel, with
 * resource and task entries held in lists that start empty.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;
using MelroTra.Models.Academy.Resources.DTO.View;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Lection.DTO.View;

public class LectionViewModel : MelroTra.Models.Academy.Base.BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    public List<LectionResourceViewModel> LectionResources { get; set; } =
        new List<LectionResourceViewModel>();
    public List<LectionTaskViewModel> LectionTasks { get; set; } =
        new List<LectionTaskViewModel>();
}
