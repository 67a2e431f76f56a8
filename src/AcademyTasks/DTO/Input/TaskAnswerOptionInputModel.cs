/*
 * Carries one submitted answer option's text and correctness flag; both may be omitted.
 */
namespace MelroTra.Models.Academy.AcademyTasks.DTO.Input;

public class TaskAnswerOptionInputModel
{
    public string? Answer { get; set; }
    public bool? IsCorrect { get; set; }
}
