/*
 * Pairs a resource view with an integer level, as one entry in a lection's resource list.
 */
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Resources.DTO.View;

namespace MelroTra.Models.Academy.Lection.DTO.View;

public class LectionResourceViewModel 
{
    public ResourceViewModel Resource { get; set; }

    public int Level { get; set; }
}
