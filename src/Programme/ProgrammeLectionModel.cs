/*
 * Join entity linking a programme to a lection with a Level; its key is the two ids.
 */
using MelroTra.Models.Academy.Lection;

namespace MelroTra.Models.Academy.Programme;

public class ProgrammeLectionModel
{
    public string ProgrammeId { get; set; }
    public ProgrammeModel Programme { get; set; }
    public string LectionId { get; set; }
    public LectionModel Lection { get; set; }
    public int Level { get; set; }
}
