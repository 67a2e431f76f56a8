/*
 * Registers AutoMapper maps between resource entities and their view and input shapes. The maps
 * from a resource view and from a resource input leave the ResourceType navigation unset, so the
 * caller loads or attaches the type.
 */
using AutoMapper;
using MelroTra.Models.Academy.Resources.DTO.Input;
using MelroTra.Models.Academy.Resources.DTO.View;

namespace MelroTra.Models.Academy.Resources.Profiles;

public class ResourceMapProfile : Profile
{
    public ResourceMapProfile()
    {
        CreateMap<ResourceModel, ResourceViewModel>()
            .ForMember(dest => dest.ResourceType, opt => opt.Ignore())
            .ReverseMap();
        // Only the type's id reaches the entity, through ResourceTypeId; the LectionResources
        // links are left to the caller.
        CreateMap<ResourceInputModel, ResourceModel>()
            .ForMember(dest => dest.LectionResources, opt => opt.Ignore())
            .ForMember(dest => dest.ResourceType, opt => opt.Ignore());

        CreateMap<ResourceTypeModel, ResourceTypeViewModel>()
            .ReverseMap();
        CreateMap<ResourceTypeInputModel, ResourceTypeModel>();
    }
}
