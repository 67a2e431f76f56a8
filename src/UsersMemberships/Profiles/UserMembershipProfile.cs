/*
 * AutoMapper profile that converts membership, balance and transaction entities to their view
 * models and back, and asset rows one way only. Collections and navigations are ignored in the
 * reverse direction, so mapping onto an entity copies only its scalar fields.
 */
using AutoMapper;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.UsersMemberships.DTO.View;
using MelroTra.Models.Academy.Programme.DTO;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.UsersMemberships.Profiles;

public class UserMembershipProfile : Profile
{
    public UserMembershipProfile()
    {
        // Navigation members are ignored in both directions, so mapping neither fills nor
        // overwrites related entities. They have to be set separately. Only the asset rows reach
        // the view, as its Assets.
        CreateMap<UserMembershipModel, UserMembershipViewModel>()
        .ForMember(dest => dest.Programme, opt => opt.Ignore())
        .ForMember(dest => dest.Membership, opt => opt.Ignore())
        .ForMember(dest => dest.UserMembershipOrders, opt => opt.Ignore())
        .ForMember(dest => dest.Balance, opt => opt.Ignore())
        .ForMember(dest => dest.Assets, opt => opt.MapFrom(src => src.UserMembershipAssets))
        .ReverseMap()
        .ForMember(dest => dest.Programme, opt => opt.Ignore())
        .ForMember(dest => dest.Membership, opt => opt.Ignore())
        .ForMember(dest => dest.UserMembershipOrders, opt => opt.Ignore())
        .ForMember(dest => dest.UserMembershipBalance, opt => opt.Ignore())
        .ForMember(dest => dest.UserMembershipAssets, opt => opt.Ignore());

        // This map runs one way only. Asset is mapped by name and needs its own map from
        // AssetModel to AssetViewModel; the derived flags are recomputed from the copied fields.
        CreateMap<UserMembershipAssetModel, UserMembershipAssetViewModel>();

        // Transactions are skipped in both directions, so the view's list stays empty and an
        // entity's list is never replaced.
        CreateMap<UserMembershipBalanceModel, UserMembershipBalanceViewModel>()
        .ForMember(dest => dest.UserMembershipTransactions, opt => opt.Ignore())
        .ReverseMap()
        .ForMember(dest => dest.UserMembershipTransactions, opt => opt.Ignore());

        // The reverse map leaves the balance navigation unset, and the view carries no balance
        // link of its own.
        CreateMap<UserMembershipTransactionModel, UserMembershipTransactionViewModel>()
        .ReverseMap()
        .ForMember(m => m.UserMembershipBalance, opt => opt.Ignore());
    }
}
