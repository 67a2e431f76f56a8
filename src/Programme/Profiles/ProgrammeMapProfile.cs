using AutoMapper;
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Programme.DTO;
using MelroTra.Models.Academy.Skill.DTO.View;

namespace MelroTra.Models.Academy.Programme.Profiles;
/// <summary>
/// Join collections are skipped in both directions so that their rows are built and loaded by hand
/// rather than by automatic mapping.
/// </summary>
public class ProgrammeMapProfile : Profile
{
    public ProgrammeMapProfile()
    {
        // Configure the mapping between ProgrammeModel and ProgrammeViewModel
        CreateMap<ProgrammeModel, ProgrammeViewModel>()
            .ForMember(dest => dest.Memberships, opt => opt.Ignore())
            .ForMember(dest => dest.Assets, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeSkills, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeLections, opt => opt.Ignore())
            .ReverseMap()
            .ForMember(dest => dest.ProgrammeMemberships, opt => opt.Ignore()) // Ignores decomposition in reverse mapping
            .ForMember(dest => dest.ProgrammeAssets, opt => opt.Ignore()) // Ignores decomposition in reverse mapping
            .ForMember(dest => dest.ProgrammeSkills, opt => opt.Ignore()) // Ignores decomposition in reverse mapping
            .ForMember(dest => dest.ProgrammeLections, opt => opt.Ignore()); // Ignores decomposition in reverse mapping
        // ProgrammeAssets is not ignored here while the input's Assets list has a different name,
        // so asset rows are never created by this map.
        CreateMap<ProgrammeInputModel, ProgrammeModel>()
            .ForMember(dest => dest.ProgrammeSkills, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeLections, opt => opt.Ignore())
            .ForMember(dest => dest.ProgrammeMemberships, opt => opt.Ignore());

        // Configure the mapping between ProgrammeSkillModel, ProgrammeSkillViewModel, and ProgrammeSkillInputModel
        CreateMap<ProgrammeSkillModel, ProgrammeSkillViewModel>().ReverseMap();
        // The input holds a full SkillViewModel but no SkillId, so the mapped join row gets its
        // key only if Skill.Id flattens onto it.
        CreateMap<ProgrammeSkillInputModel, ProgrammeSkillModel>();

        // Configure the mapping between ProgrammeLectionModel, ProgrammeLectionViewModel, and ProgrammeLectionInputModel
        CreateMap<ProgrammeLectionModel, ProgrammeLectionViewModel>().ReverseMap();
        // As with skills, LectionId comes only from flattening Lection.Id, and ProgrammeId must be
        // set after mapping.
        CreateMap<ProgrammeLectionInputModel, ProgrammeLectionModel>();

        // A membership link maps to the view of its membership, and a view maps back to a link
        // that names the membership by the view's Id.
        CreateMap<ProgrammeMembershipModel, MembershipViewModel>().IncludeMembers(src => src.Membership);
        CreateMap<MembershipViewModel, ProgrammeMembershipModel>()
            .ForMember(dest => dest.MembershipId, opt => opt.MapFrom(src => src.Id));
    }
}
