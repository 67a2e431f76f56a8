/*
 * Root model type holding the nullable string Id that derived models share.
 */
namespace MelroTra.Models.Academy.Base;

public class BaseModel
{
    public string? Id { get; set; }
}
