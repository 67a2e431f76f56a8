/*
 * Holds the title and description submitted for a task type; it maps straight onto TaskTypeModel.
 */
namespace MelroTra.Models.Academy.AcademyTasks.DTO.Input;

public class TaskTypeInputModel
{
    public string Title { get; set; }
    public string Description { get; set; }
}
