/*
 * AutoMapper maps between skill entities, views and inputs. The skill maps skip the lection and
 * task link lists, while the link types have their own maps, so callers fill those lists
 * separately. The user attempt map likewise skips the nested skill and the answers.
 */
using AutoMapper;
using MelroTra.Models.Academy.Skill.DTO.View;
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;
using MelroTra.Models.Academy.Skill.DTO.Input;
using MelroTra.Models.Academy.Lection.DTO.Input;
using MelroTra.Models.Academy.AcademyTasks.DTO.Input;

namespace MelroTra.Models.Academy.Skill.Profiles;

public class SkillMapProfile : Profile
{
    public SkillMapProfile()
    {
        // The ignores are repeated after ReverseMap so the view-to-entity direction also leaves
        // SkillLections and SkillTasks untouched.
        CreateMap<SkillModel, SkillViewModel>()
            .ForMember(dest => dest.SkillLections, opt => opt.Ignore())
            .ForMember(dest => dest.SkillTasks, opt => opt.Ignore())
            .ReverseMap()
            .ForMember(dest => dest.SkillLections, opt => opt.Ignore())
            .ForMember(dest => dest.SkillTasks, opt => opt.Ignore());
        CreateMap<SkillInputModel, SkillModel>()
            .ForMember(dest => dest.SkillLections, opt => opt.Ignore())
            .ForMember(dest => dest.SkillTasks, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeSkills, opt => opt.Ignore());

        CreateMap<SkillTaskModel, SkillTaskViewModel>()
            .ReverseMap();
        CreateMap<SkillTaskInputModel, SkillTaskModel>();

        CreateMap<SkillLectionModel, SkillLectionViewModel>()
            .ReverseMap();
        CreateMap<SkillLectionInputModel, SkillLectionModel>();

        // The caller must set Skill and UserAnswers after mapping; until then Expired is false,
        // SkillUserPoints is 0 and Finished is false.
        CreateMap<SkillUserModel, SkillUserViewModel>()
            .ForMember(dest => dest.UserAnswers, opt => opt.Ignore())
            .ForMember(dest => dest.Skill, opt => opt.Ignore())
            .ReverseMap()
            .ForMember(dest => dest.UserAnswers, opt => opt.Ignore())
            .ForMember(dest => dest.Skill, opt => opt.Ignore());
    }
}
