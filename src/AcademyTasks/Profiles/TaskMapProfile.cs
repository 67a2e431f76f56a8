/*
 * Registers AutoMapper maps between the task, task type, answer option and user answer models and
 * their input and view forms. The task type and navigation members are ignored on every task map,
 * so these maps never fill them. Several view members are copied only when the caller puts a true
 * flag in the mapping Items, which lets one map give either a full or a trimmed result.
 */
using AutoMapper;
using MelroTra.Models.Academy.AcademyTasks.DTO.Input;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.AcademyTasks.Profiles;

public class TaskMapProfile : Profile
{
    public TaskMapProfile()
    {
        CreateMap<TaskModel, TaskViewModel>()
            .ForMember(dest => dest.TaskType, opt => opt.Ignore())
            .ForMember(dest => dest.TaskAnswerOptions, opt => opt.Ignore());


        // SkillTasks and LectionTasks are ignored together with the type and options, so a new
        // TaskModel gets only its scalar fields from the input.
        CreateMap<TaskInputModel, TaskModel>()
            .ForMember(dest => dest.TaskType, opt => opt.Ignore())
            .ForMember(dest => dest.SkillTasks, opt => opt.Ignore())
            .ForMember(dest => dest.LectionTasks, opt => opt.Ignore())
            .ForMember(dest => dest.TaskAnswerOptions, opt => opt.Ignore());

        // Instructions, FileUrl and Feedback are copied only when the matching flag in
        // context.Items is the boolean true. Mapping with no Items, a missing key, false or a
        // non-bool value yields null.
        CreateMap<TaskViewModel, TaskModel>()
            .ForMember(dest => dest.Instructions,
                opt => opt.MapFrom((src, _, __, context) =>
                {
                    // TryGetItems returns false instead of throwing when the mapping was started
                    // without options that carry Items.
                    var included = context.TryGetItems(out var items) && items.TryGetValue("IncludeInstructions", out var v) && v is true;
                    return included ? src.Instructions : null;
                }))
            .ForMember(dest => dest.FileUrl,
                opt => opt.MapFrom((src, _, __, context) =>
                {
                    // The key is IncludeURL, and keys are matched as exact text, so a caller using
                    // any other spelling gets FileUrl as null.
                    var included = context.TryGetItems(out var items) && items.TryGetValue("IncludeURL", out var v) && v is true;
                    return included ? src.FileUrl : null;
                }))
            .ForMember(dest => dest.Feedback,
                opt => opt.MapFrom((src, _, __, context) =>
                {
                    var included = context.TryGetItems(out var items) && items.TryGetValue("IncludeFeedback", out var v) && v is true;
                    return included ? src.Feedback : null;
                }))
            .ForMember(e => e.TaskType, opt => opt.Ignore())
            .ForMember(e => e.SkillTasks, opt => opt.Ignore())
            .ForMember(e => e.LectionTasks, opt => opt.Ignore())
            .ForMember(e => e.TaskAnswerOptions, opt => opt.Ignore());

        // ReverseMap lets a TaskTypeViewModel, such as the one inside TaskInputModel, be turned
        // back into a TaskTypeModel.
        CreateMap<TaskTypeModel, TaskTypeViewModel>().ReverseMap();

        CreateMap<TaskTypeInputModel, TaskTypeModel>();

        // Task is ignored, so this map does not link the option to its task.
        CreateMap<TaskAnswerOptionInputModel, TaskAnswerOptionModel>()
            .ForMember(dest => dest.Task, opt => opt.Ignore());
        
        // A mapping without IncludeIsCorrect set to true gives IsCorrect as null on every option,
        // while passing true reveals which options are right.
        CreateMap<TaskAnswerOptionModel, TaskAnswerOptionViewModel>()
            .ForMember(dest => dest.IsCorrect,
                opt => opt.MapFrom((src, _, __, context) =>
                {
                    var included = context.TryGetItems(out var items) && items.TryGetValue("IncludeIsCorrect", out var v) && v is true;
                    return included ? src.IsCorrect : null;
                }))
            .ReverseMap()
            .ForMember(dest => dest.Task, opt => opt.Ignore());
        
        // Maps by member name with no custom rules, so unlike the task map, no Items flag gates
        // Instructions, FileUrl or Feedback here.
        CreateMap<TaskUserAnswerModel, TaskUserAnswerViewModel>();
    }
}
