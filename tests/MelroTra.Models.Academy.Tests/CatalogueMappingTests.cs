/*
 * Checks the library's AutoMapper maps through the shared Mapping.Mapper without any database.
 * Catalogue models are mapped to their views and back, input models are mapped to models, link
 * inputs take foreign keys from their nested views, and a programme-membership link is mapped to
 * and from a membership view. Each test builds its objects inline and asserts on a few chosen
 * fields.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.AcademyTasks.DTO.Input;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Assets.DTO.Inputs;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Lection.DTO.Input;
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Membership.DTO.Input;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Programme.DTO;
using MelroTra.Models.Academy.Resources;
using MelroTra.Models.Academy.Resources.DTO.Input;
using MelroTra.Models.Academy.Resources.DTO.View;
using MelroTra.Models.Academy.Skill;
using MelroTra.Models.Academy.Skill.DTO.Input;
using MelroTra.Models.Academy.Skill.DTO.View;

namespace MelroTra.Models.Academy.Tests;

public class CatalogueMappingTests
{
    /// <summary>
    /// Maps the model to TView and asserts one field picked by viewField, then maps that view back
    /// to TModel and returns it. This lets the caller check which other fields survived both
    /// directions. Because the selector returns object, one helper serves every model and view
    /// pair.
    /// </summary>
    private static TModel RoundTrip<TModel, TView>(TModel model, Func<TView, object?> viewField, object? expected)
    {
        var view = Mapping.Mapper.Map<TView>(model);
        Assert.Equal(expected, viewField(view));
        return Mapping.Mapper.Map<TModel>(view);
    }

    [Fact]
    public void CatalogueModelsMapToViewsAndBack()
    {
        // Only Title is checked on the view here. Id and Description are checked on the returned
        // model further down.
        var programme = RoundTrip<ProgrammeModel, ProgrammeViewModel>(
            new ProgrammeModel { Id = "p1", Title = "Forex", Description = "Basics" }, v => v.Title, "Forex");
        var lection = RoundTrip<LectionModel, LectionViewModel>(
            new LectionModel { Id = "l1", Title = "Candles", Price = 9.5m }, v => v.Price, 9.5m);
        var skill = RoundTrip<SkillModel, SkillViewModel>(
            new SkillModel { Id = "s1", Title = "Reading", MinPointForPass = 70, MaximumDuration = 30 }, v => v.MinPointForPass, 70m);
        var resource = RoundTrip<ResourceModel, ResourceViewModel>(
            new ResourceModel { Id = "r1", Title = "Video", Url = "v.mp4", ResourceTypeId = "rt1" }, v => v.Url, "v.mp4");
        // The view holds the level as a number: EVOLUTION arrives as 2 and maps back to EVOLUTION,
        // as the later assertion shows.
        var membership = RoundTrip<MembershipModel, MembershipViewModel>(
            new MembershipModel { Id = "m1", Description = "Gold", MembershipLevel = MembershipLevelEnum.EVOLUTION, MonthlyPrice = 10 },
            v => v.MembershipLevel, 2);
        var feature = RoundTrip<FeatureModel, FeatureViewModel>(
            new FeatureModel { Id = "f1", Title = "Signals" }, v => v.Title, "Signals");
        // The selector returns a value tuple, so the nested Feature.Id and the Level are compared
        // together by value, here ("f1", 3).
        var featureRow = RoundTrip<MembershipFeatureModel, MembershipFeatureViewModel>(
            new MembershipFeatureModel { Feature = new FeatureModel { Id = "f1" }, Level = 3 }, v => (v.Feature.Id, v.Level), ("f1", 3));
        var asset = RoundTrip<AssetModel, AssetViewModel>(
            new AssetModel { Id = "a1", Title = "Bot", Price = 99m }, v => v.Price, 99m);
        var taskType = RoundTrip<TaskTypeModel, TaskTypeViewModel>(
            new TaskTypeModel { Id = "tt1", Title = "Quiz" }, v => v.Title, "Quiz");

        // These assertions cover fields that were not checked on the view, showing they come back
        // after model to view to model.
        Assert.Equal(("p1", "Basics"), (programme.Id, programme.Description));
        Assert.Equal(("l1", "Candles"), (lection.Id, lection.Title));
        Assert.Equal(("s1", 30L), (skill.Id, skill.MaximumDuration));
        Assert.Equal(("r1", "Video"), (resource.Id, resource.Title));
        Assert.Equal(("m1", "Gold", MembershipLevelEnum.EVOLUTION, 10m),
            (membership.Id, membership.Description, membership.MembershipLevel, membership.MonthlyPrice));
        Assert.Equal("f1", feature.Id);
        Assert.Equal(("f1", 3), (featureRow.Feature.Id, featureRow.Level));
        Assert.Equal(("a1", "Bot"), (asset.Id, asset.Title));
        Assert.Equal("tt1", taskType.Id);
    }

    /// <summary>
    /// Each input model is mapped to its model and one carried field is checked, for example a
    /// lection Price of 4.5.
    /// </summary>
    [Fact]
    public void CatalogueInputsMapToModels()
    {
        var map = Mapping.Mapper;

        Assert.Equal("Forex", map.Map<ProgrammeModel>(new ProgrammeInputModel { Title = "Forex" }).Title);
        Assert.Equal(4.5m, map.Map<LectionModel>(new LectionInputModel { Title = "Candles", Price = 4.5m }).Price);
        Assert.Equal(45L, map.Map<SkillModel>(new SkillInputModel { Title = "Reading", MaximumDuration = 45 }).MaximumDuration);
        Assert.Equal("v.mp4", map.Map<ResourceModel>(new ResourceInputModel { Title = "Video", Url = "v.mp4" }).Url);
        Assert.Equal("Video", map.Map<ResourceTypeModel>(new ResourceTypeInputModel { Title = "Video" }).Title);
        // The input carries MembershipLevel as the integer 1, and the map turns it into MAVERICK,
        // matching 1 for MAVERICK in the link test below.
        var membership = map.Map<MembershipModel>(new MembershipInputModel { Description = "Gold", MembershipLevel = 1, SkillCashbackStep = 0.25m });
        Assert.Equal((MembershipLevelEnum.MAVERICK, 0.25m), (membership.MembershipLevel, membership.SkillCashbackStep));
        Assert.Equal("Signals", map.Map<FeatureModel>(new FeatureInputModel { Title = "Signals" }).Title);
        Assert.Equal(99m, map.Map<AssetModel>(new AssetInputModel { Title = "Bot", Price = 99m }).Price);
        Assert.Equal("Quiz", map.Map<TaskTypeModel>(new TaskTypeInputModel { Title = "Quiz" }).Title);
    }

    /// <summary>
    /// Each link input holds a whole nested view. The map copies that view's Id into the link's
    /// foreign key and copies Level. For example, Skill with Id "s1" and Level 1 gives SkillId "s1"
    /// and Level 1.
    /// </summary>
    [Fact]
    public void JoinRowsBuiltFromInputsTakeTheNestedViewsIds()
    {
        var map = Mapping.Mapper;
        var lection = new LectionViewModel { Id = "l1" };
        var skill = new SkillViewModel { Id = "s1" };
        var task = new TaskViewModel { Id = "t1" };

        var programmeSkill = map.Map<ProgrammeSkillModel>(new ProgrammeSkillInputModel { Skill = skill, Level = 1 });
        var programmeLection = map.Map<ProgrammeLectionModel>(new ProgrammeLectionInputModel { Lection = lection, Level = 2 });
        var skillLection = map.Map<SkillLectionModel>(new SkillLectionInputModel { Lection = lection, Level = 3 });
        var skillTask = map.Map<SkillTaskModel>(new SkillTaskInputModel { Task = task, Level = 4 });
        var lectionTask = map.Map<LectionTaskModel>(new LectionTaskInputModel { Task = task, Level = 5 });
        var lectionResource = map.Map<LectionResourceModel>(new LectionResourceInputModel { Resource = new ResourceViewModel { Id = "r1" }, Level = 6 });

        Assert.Equal(("s1", 1), (programmeSkill.SkillId, programmeSkill.Level));
        Assert.Equal(("l1", 2), (programmeLection.LectionId, programmeLection.Level));
        Assert.Equal(("l1", 3), (skillLection.LectionId, skillLection.Level));
        Assert.Equal(("t1", 4), (skillTask.TaskId, skillTask.Level));
        Assert.Equal(("t1", 5), (lectionTask.TaskId, lectionTask.Level));
        Assert.Equal(("r1", 6), (lectionResource.ResourceId, lectionResource.Level));
    }

    /// <summary>
    /// A programme-membership link maps to the view of its Membership, and a membership view maps
    /// back into a link.
    /// </summary>
    [Fact]
    public void ProgrammeMembershipLinkMapsToItsMembershipViewAndBack()
    {
        var link = new ProgrammeMembershipModel
        {
            ProgrammeId = "p1", MembershipId = "m1",
            Membership = new MembershipModel { Id = "m1", Description = "Gold", MonthlyPrice = 10, MembershipLevel = MembershipLevelEnum.MAVERICK }
        };

        // The view's Id, Description, MonthlyPrice and level come from link.Membership, so "m1",
        // "Gold", 10 and MAVERICK as 1.
        var view = Mapping.Mapper.Map<MembershipViewModel>(link);
        // Going back, the view's Id "m2" becomes MembershipId on the new link.
        var back = Mapping.Mapper.Map<ProgrammeMembershipModel>(new MembershipViewModel { Id = "m2", Description = "Silver" });

        Assert.Equal(("m1", "Gold", 10m, 1), (view.Id, view.Description, view.MonthlyPrice, view.MembershipLevel));
        Assert.Equal("m2", back.MembershipId);
        // The membership view carries no programme, so ProgrammeId stays null.
        Assert.Null(back.ProgrammeId);
    }
}
