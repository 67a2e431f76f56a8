/*
 * Entity pair for resources and their types: each resource points to one type through
 * ResourceTypeId, and a type collects its resources.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MelroTra.Models.Academy.Lection;

namespace MelroTra.Models.Academy.Resources;
public class ResourceModel : Base.BaseAcademyModel
{
    public string Title { get; set; } = null!;
    public string Description { get; set; }
    public string Url { get; set; } = null!;  
    /// <summary>
    /// Foreign key to ResourceTypeModel, filled from input mapping while the ResourceType
    /// navigation itself is ignored there.
    /// </summary>
    public string ResourceTypeId { get; set; } = null!;

    public ResourceTypeModel ResourceType { get; set; } = null!;
    /// <summary>
    /// Starts empty so lection links can be added without a null check.
    /// </summary>
    public ICollection<LectionResourceModel> LectionResources { get; set; } = new List<LectionResourceModel>();
}

public class ResourceTypeModel : Base.BaseAcademyModel
{
    public string Title { get; set; } = null!;
    public string Description { get; set; } = null!;
    public ICollection<ResourceModel> Resources { get; set; } = new List<ResourceModel>();
}
