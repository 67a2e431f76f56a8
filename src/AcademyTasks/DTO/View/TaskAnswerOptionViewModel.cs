/*
 * Exposes one answer option; IsCorrect stays null unless the mapping context asks for it.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.View;

public class TaskAnswerOptionViewModel : BaseAcademyModel
{
    public string? Answer { get; set; }
    public bool? IsCorrect { get; set; }
}
