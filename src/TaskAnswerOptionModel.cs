/*
 * One answer choice for a task; IsCorrect is nullable, so correctness can be left unset.
 */
using System.Threading.Tasks;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Base;

public class TaskAnswerOptionModel : BaseAcademyModel
{
    public string Answer { get; set; }
    public bool? IsCorrect { get; set; }
    public string TaskId { get; set; }
    public TaskModel Task { get; set; }
}
