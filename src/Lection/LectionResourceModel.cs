/*
 * Join row linking a lection to a resource. It holds both ids, the two navigation objects and an
 * integer Level for that pairing.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Resources;

namespace MelroTra.Models.Academy.Lection;

public class LectionResourceModel
{
    public string LectionId { get; set; }
    public LectionModel Lection { get; set; }

    public string ResourceId { get; set; }
    public ResourceModel Resource { get; set; }

    public int Level { get; set; }
}
