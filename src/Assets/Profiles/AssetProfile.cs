/*
 * Registers AutoMapper maps between the asset entity, its view model and its input model.
 */
using AutoMapper;
using MelroTra.Models.Academy.Assets.DTO.Inputs;

namespace MelroTra.Models.Academy.Assets.Profiles;

public class AssetProfile : Profile
{
    public AssetProfile()
    {
        // The ignores come after ReverseMap, so they apply only to the view-to-entity direction
        // and leave the entity's link collections untouched.
        CreateMap<AssetModel, AssetViewModel>()
            .ReverseMap()
            .ForMember(dest => dest.ProgrammeAssets, opt => opt.Ignore())
            .ForMember(dest => dest.UserMembershipAssets, opt => opt.Ignore());
        CreateMap<AssetInputModel, AssetModel>()
            .ForMember(dest => dest.ProgrammeAssets, opt => opt.Ignore())
                       .ForMember(dest => dest.UserMembershipAssets, opt => opt.Ignore());
    }
}
