using AutoMapper;
using MelroTra.Models.Academy.AcademyTasks.Profiles;

namespace MelroTra.Models.Academy.Tests;

/// <summary>
/// The caller's mapper: a MapperConfiguration that loads the library's profiles with AddMaps.
/// </summary>
public static class Mapping
{
    public static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddMaps(typeof(TaskMapProfile).Assembly)).CreateMapper();
}
