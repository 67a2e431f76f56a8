/*
 * View shapes for a resource and its type, both built on the base academy model; a resource view
 * nests its whole type view rather than a type id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MelroTra.Models.Academy.Lection;

namespace MelroTra.Models.Academy.Resources.DTO.View;
public class ResourceViewModel : Base.BaseAcademyModel
{
    public string Title { get; set; } = null!;
    public string Description { get; set; } = null!;
    public string Url { get; set; } = null!;
    public string Content { get; set; } = null!;
    public ResourceTypeViewModel ResourceType { get; set; } = null!;
}

public class ResourceTypeViewModel : Base.BaseAcademyModel
{
    public string Title { get; set; } = null!;

    public string Description { get; set; } = null!;
}
