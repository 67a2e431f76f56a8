/*
 * View of a feature, with its title, its description and the base model's fields.
 */
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.Membership.DTO.View;

public class FeatureViewModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }
}
