/*
 * Holds a priced, versioned asset and its links to programmes and user memberships through join
 * collections, which start empty so they can be added to without a null check.
 */
using System;
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.UsersMemberships;

namespace MelroTra.Models.Academy.Assets;

public class AssetModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Version { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    public string AssetURL { get; set; }
    public ICollection<ProgrammeAssetsModel> ProgrammeAssets { get; set; } =
        new List<ProgrammeAssetsModel>();
    public ICollection<UserMembershipAssetModel> UserMembershipAssets { get; set; } =
        new List<UserMembershipAssetModel>();
}
