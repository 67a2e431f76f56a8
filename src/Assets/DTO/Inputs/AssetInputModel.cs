/*
 * Carries the asset fields a caller supplies, without id, timestamps or link collections.
 */
using System;

namespace MelroTra.Models.Academy.Assets.DTO.Inputs;

public class AssetInputModel
{
    public string Title { get; set; }
    public string Version { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    public string AssetURL { get; set; }
}
