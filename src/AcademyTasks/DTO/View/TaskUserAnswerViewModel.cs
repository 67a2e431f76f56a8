/*
 * Holds a user's answer to a task together with that task's instructions, file, feedback, awarded
 * points and check state. It converts itself to compact camelCase JSON and back, and because
 * ToJson and FromJson share the same naming policy, text written by one is read back by the other.
 */
using System.Text.Json;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.View;

public class TaskUserAnswerViewModel : BaseAcademyModel
{
    public string? UserAnswer { get; set; }

    public string? FileAnswerUrl { get; set; }

    public string? Instructions { get; set; }

    public string? FileUrl { get; set; }

    public string? Feedback { get; set; }

    public decimal Points { get; set; }

    public bool? HasChecked { get; set; }

    public string TaskId { get; set; }

    public List<TaskAnswerOptionViewModel> UserSelectedOptions { get; set; } = [];

    public string ToJson()
    {
        return JsonSerializer.Serialize(this, new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            WriteIndented = false
        });
    }

    public static TaskUserAnswerViewModel FromJson(string json)
    {
        // Name matching is case-sensitive by default, so keys must be camelCase as ToJson writes
        // them and other keys are skipped. The JSON literal null returns null, and malformed text
        // throws JsonException.
        return JsonSerializer.Deserialize<TaskUserAnswerViewModel>(json, new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
        });
    }
}
