/*
 * Carries a user's answer to the task named by TaskId, which can be free text, an uploaded form
 * file and the options the user picked.
 */
#nullable disable
using Microsoft.AspNetCore.Http;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.Input;

public class TaskUserAnswerInputModel
{
    public string TaskId { get; set; }

    public string? UserAnswer { get; set; }

    public IFormFile? File { get; set; }

    public List<TaskAnswerOptionViewModel> UserSelectedOptions { get; set; } = [];
}
