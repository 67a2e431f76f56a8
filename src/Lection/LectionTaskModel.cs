/*
 * Join row linking a lection to a task. Each side is held both as a string id and as its entity,
 * and an integer Level is stored for the pair.
 */
using System.Threading.Tasks;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Resources;

namespace MelroTra.Models.Academy.Lection;

public class LectionTaskModel
{
    //Lection
    public string LectionId { get; set; }
    public LectionModel Lection { get; set; }

    //Task
    public string TaskId { get; set; }
    public TaskModel Task { get; set; }

    public int Level { get; set; }
}
