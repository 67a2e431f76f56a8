/*
 * Describes a kind of task, with a title, an optional description and the tasks of that kind.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.AcademyTasks;

public class TaskTypeModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string? Description { get; set; }

    public ICollection<TaskModel> Tasks { get; set; } = new List<TaskModel>();
}
