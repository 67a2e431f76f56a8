/*
 * AutoMapper maps between lection entities, view models and input models. The maps for whole
 * lections skip the join collections, so callers fill those lists themselves, item by item, using
 * the element maps at the end.
 */
using MelroTra.Models.Academy.Lection.DTO.View;
using AutoMapper;
using MelroTra.Models.Academy.Lection.DTO.Input;

namespace MelroTra.Models.Academy.Lection.Profiles;

public class LectionMapProfile : Profile
{
    public LectionMapProfile()
    {
        // ReverseMap creates the view-to-entity map, and the ForMember calls after it apply only
        // to that reverse direction, so both lists are ignored both ways.
        CreateMap<LectionModel, LectionViewModel>()
            .ForMember(dest => dest.LectionResources, opt => opt.Ignore()) // Ignore because LectionResources is not a list of LectionResourceModel
            .ForMember(dest => dest.LectionTasks, opt => opt.Ignore())
            .ReverseMap()
            .ForMember(dest => dest.LectionResources, opt => opt.Ignore())
            .ForMember(dest => dest.LectionTasks, opt => opt.Ignore());

        // All four collections are skipped, so a newly mapped entity keeps its empty lists until
        // join rows are added.
        CreateMap<LectionInputModel, LectionModel>()
            .ForMember(dest => dest.LectionResources, opt => opt.Ignore())
            .ForMember(dest => dest.LectionTasks, opt => opt.Ignore())
            .ForMember(dest => dest.SkillLections, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeLections, opt => opt.Ignore());

        // Copies Resource and Level by name; the entity's LectionId and ResourceId have no
        // counterpart on the view model.
        CreateMap<LectionResourceModel, LectionResourceViewModel>().ReverseMap();
        CreateMap<LectionResourceInputModel, LectionResourceModel>();

        CreateMap<LectionTaskModel, LectionTaskViewModel>().ReverseMap();
        CreateMap<LectionTaskInputModel, LectionTaskModel>();
    }
}
