/*
 * Adds creation and update times as long values, plus an optional creator id.
 */
namespace MelroTra.Models.Academy.Base;

public class BaseAcademyModel : BaseModel
{
    public long CreateDate { get; set; }
    public long LastUpdatedDate { get; set; }
    public string? CreatorId { get; set; }
}
