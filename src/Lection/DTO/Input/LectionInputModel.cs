/*
 * Shapes incoming lection data, where each resource or task entry pairs a full view model with an
 * integer Level.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;
using MelroTra.Models.Academy.Resources.DTO.View;

namespace MelroTra.Models.Academy.Lection.DTO.Input;

public class LectionInputModel
{
    public string Title { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    /// <summary>
    /// Both lists start empty, so input that omits them yields no links rather than null.
    /// </summary>
    public List<LectionResourceInputModel> LectionResources { get; set; } =
        new List<LectionResourceInputModel>();
    public List<LectionTaskInputModel> LectionTasks { get; set; } =
        new List<LectionTaskInputModel>();
}

public class LectionResourceInputModel
{
    public ResourceViewModel Resource { get; set; }
    public int Level { get; set; }
}

public class LectionTaskInputModel
{
    public TaskViewModel Task { get; set; }
    public int Level { get; set; }
}
