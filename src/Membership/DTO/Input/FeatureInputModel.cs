
/*
 * Input shape for creating or editing a feature: title and description.
 */
namespace MelroTra.Models.Academy.Membership.DTO.Input;

public class FeatureInputModel
{
    public string Title { get; set; }
    public string Description { get; set; }
}
