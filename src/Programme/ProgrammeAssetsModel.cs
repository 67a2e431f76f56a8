using MelroTra.Models.Academy.Assets;

namespace MelroTra.Models.Academy.Programme;

/// <summary>
/// Join row between a programme and an asset; it has no configuration of its own in this set, so
/// its key and table follow convention.
/// </summary>
public class ProgrammeAssetsModel
{
    public string ProgrammeId { get; set; }
    public ProgrammeModel Programme { get; set; }
    public string AssetId { get; set; }
    public AssetModel Asset { get; set; }
}
