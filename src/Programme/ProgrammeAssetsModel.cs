using MelroTra.Models.Academy.Assets;

namespace MelroTra.Models.Academy.Programme;

/// <summary>
/// Join row between a programme and an asset; ProgrammeAssetsConfiguration keys it on both ids.
/// </summary>
public class ProgrammeAssetsModel
{
    public string ProgrammeId { get; set; }
    public ProgrammeModel Programme { get; set; }
    public string AssetId { get; set; }
    public AssetModel Asset { get; set; }
}
