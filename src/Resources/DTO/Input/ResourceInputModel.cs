using MelroTra.Models.Academy.Resources.DTO.View;

namespace MelroTra.Models.Academy.Resources.DTO.Input;

/// <summary>
/// Carries its type as a view. The stored ResourceTypeId is flattened from ResourceType.Id; the
/// type itself is not copied.
/// </summary>
public class ResourceInputModel
{
    public string Title { get; set; } = null!;
    public string Description { get; set; } = null!;
    public string Url { get; set; } = null!;
    public ResourceTypeViewModel ResourceType { get; set; } = null!;
}

/// <summary>
/// Includes ResourceTypeId alongside the title and description.
/// </summary>
public class ResourceTypeInputModel
{
    public string Title { get; set; } = null!;

    public string Description { get; set; } = null!;

    public string ResourceTypeId { get; set; } = null!;
}
