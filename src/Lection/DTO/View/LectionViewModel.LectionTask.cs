/*
 * Pairs a task view with an integer level, as one entry in a lection's task list.
 */
using System.Threading.Tasks;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.Lection.DTO.View;

public class LectionTaskViewModel 
{
    public TaskViewModel Task { get; set; }

    public int Level { get; set; }
}
