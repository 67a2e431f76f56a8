/*
 * Carries one asset's title, version, description, decimal price and URL on top of
 * BaseAcademyModel's members.
 */
using System;
using MelroTra.Models.Academy.Base;

public class AssetViewModel:BaseAcademyModel
{
    public string Title { get; set; }
    public string Version { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    public string AssetURL { get; set; }
}
