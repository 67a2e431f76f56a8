/*
 * Read shape for one lection in a programme, pairing the lection view with its Level.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection.Metadata.Ecma335;
using MelroTra.Models.Academy.Lection.DTO.View;

namespace MelroTra.Models.Academy.Programme.DTO;
public class ProgrammeLectionViewModel
{
    public LectionViewModel Lection { get; set; }
    public int Level { get; set; }
}
