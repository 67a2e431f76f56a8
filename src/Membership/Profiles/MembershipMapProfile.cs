/*
 * AutoMapper profile for memberships and features. The maps for whole memberships skip the
 * MembershipFeatures list, so it has to be built item by item with the join-row map at the end.
 */
using AutoMapper;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Membership.DTO.Input;

namespace MelroTra.Models.Academy.Membership.Profiles;

public class MembershipMapProfile : Profile
{
    public MembershipMapProfile()
    {
        // The ForMember after ReverseMap applies to the view-to-entity direction, so features are
        // ignored both ways.
        CreateMap<MembershipModel, MembershipViewModel>()
            .ForMember(dest => dest.MembershipFeatures, opt => opt.Ignore()) // Ignore because MembershipFeatures is not a list of MembershipFeatureModel
            .ReverseMap()
            .ForMember(dest => dest.MembershipFeatures, opt => opt.Ignore());

        CreateMap<MembershipInputModel, MembershipModel>()
            .ForMember(dest => dest.MembershipFeatures, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeMemberships, opt => opt.Ignore());

        CreateMap<FeatureModel, FeatureViewModel>().ReverseMap();
        CreateMap<FeatureInputModel, FeatureModel>();

        // Copies Feature and Level by name, in both directions, for each join row.
        CreateMap<MembershipFeatureModel, MembershipFeatureViewModel>().ReverseMap();
    }
}
