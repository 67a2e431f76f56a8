/*
 * Presents a task type's title and description, and maps both ways with TaskTypeModel.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.View;

public class TaskTypeViewModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }
}
