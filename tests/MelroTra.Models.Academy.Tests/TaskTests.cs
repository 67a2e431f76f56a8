/*
 * Checks the task mappings that hide answer data behind per-call flags, and the JSON form of a
 * user answer. Flags travel in the mapping options' Items. A field is expected to appear only when
 * its key holds the boolean true, so a string "true", false or an absent key all hide it. The
 * shared View fills every optional field, so each hidden one shows up as null.
 */
using System.Text.Json;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.Tests;

public class TaskTests
{
    private static readonly TaskViewModel View = new()
    {
        Title = "Entry", Description = "Find the entry", Instructions = "Mark it",
        FileUrl = "chart.png", Feedback = "Well done"
    };

    [Fact]
    public void AnswerOptionShowsIsCorrectOnlyWhenIncluded()
    {
        var option = new TaskAnswerOptionModel { Id = "o1", Answer = "Long", IsCorrect = true };

        // IsCorrect is nullable, so a hidden value is null rather than false, while Id and Answer
        // map regardless of the flag.
        var shown = Mapping.Mapper.Map<TaskAnswerOptionViewModel>(option, o => o.Items["IncludeIsCorrect"] = true);
        var hidden = Mapping.Mapper.Map<TaskAnswerOptionViewModel>(option);
        var notBoolean = Mapping.Mapper.Map<TaskAnswerOptionViewModel>(option, o => o.Items["IncludeIsCorrect"] = "true");

        Assert.Equal(("o1", "Long", (bool?)true), (shown.Id, shown.Answer, shown.IsCorrect));
        Assert.Null(hidden.IsCorrect);
        Assert.Equal("Long", hidden.Answer);
        Assert.Null(notBoolean.IsCorrect);
    }

    [Fact]
    public void TaskViewMapsHiddenFieldsOnlyUnderTheirFlags()
    {
        // Mapping runs from TaskViewModel to TaskModel; Title maps without a flag, and each other
        // field has its own key.
        var task = Mapping.Mapper.Map<TaskModel>(View, o =>
        {
            o.Items["IncludeInstructions"] = true;
            o.Items["IncludeURL"] = true;
            o.Items["IncludeFeedback"] = true;
        });

        Assert.Equal(("Entry", "Mark it", "chart.png", "Well done"),
            (task.Title, task.Instructions, task.FileUrl, task.Feedback));
    }

    [Fact]
    public void TaskViewWithoutFlagsOrWithStringFlagsHidesFields()
    {
        var bare = Mapping.Mapper.Map<TaskModel>(View);
        var strings = Mapping.Mapper.Map<TaskModel>(View, o =>
        {
            o.Items["IncludeInstructions"] = "true";
            o.Items["IncludeURL"] = false;
        });
        // The flags are independent: IncludeFeedback alone reveals only Feedback.
        var feedbackOnly = Mapping.Mapper.Map<TaskModel>(View, o => o.Items["IncludeFeedback"] = true);

        foreach (var task in new[] { bare, strings })
        {
            Assert.Equal("Entry", task.Title);
            Assert.Null(task.Instructions);
            Assert.Null(task.FileUrl);
            Assert.Null(task.Feedback);
        }
        Assert.Equal((null, null, "Well done"), (feedbackOnly.Instructions, feedbackOnly.FileUrl, feedbackOnly.Feedback));
    }

    [Fact]
    public void UserAnswerRoundTripsThroughCamelCaseJson()
    {
        var answer = new TaskUserAnswerViewModel
        {
            Id = "a1", TaskId = "t1", UserAnswer = "Buy", Points = 7.5m, HasChecked = true,
            UserSelectedOptions = [new TaskAnswerOptionViewModel { Id = "o2", Answer = "Long", IsCorrect = false }]
        };

        // The expected output uses camelCase names, in the nested option list too, and has no line
        // breaks.
        var json = answer.ToJson();
        var back = TaskUserAnswerViewModel.FromJson(json);

        Assert.Contains("\"taskId\":\"t1\"", json);
        Assert.Contains("\"userSelectedOptions\":[{", json);
        Assert.DoesNotContain("\"TaskId\"", json);
        Assert.DoesNotContain('\n', json);
        Assert.Equal(("a1", "t1", "Buy", 7.5m, (bool?)true), (back.Id, back.TaskId, back.UserAnswer, back.Points, back.HasChecked));
        var option = Assert.Single(back.UserSelectedOptions);
        Assert.Equal(("o2", "Long", (bool?)false), (option.Id, option.Answer, option.IsCorrect));
    }

    [Fact]
    public void UserAnswerFromJsonGivesNullForNullAndThrowsOnMalformedText()
    {
        // A JSON null literal yields null rather than an empty answer; truncated input throws a
        // JsonException or a subtype of it, hence ThrowsAny.
        Assert.Null(TaskUserAnswerViewModel.FromJson("null"));
        Assert.ThrowsAny<JsonException>(() => TaskUserAnswerViewModel.FromJson("{\"taskId\":"));
    }
}
