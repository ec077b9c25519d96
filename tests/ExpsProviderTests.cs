using Plugin.Recipe.AtmosphericPlasma.Models;
using Plugin.Recipe.AtmosphericPlasma.Services;
using SDM.Plugin.SDK.Exps;

namespace Plugin.Recipe.AtmosphericPlasma.Tests;

public class ExpsProviderTests
{
    private readonly ProductExpsDef _def = new ExpsProvider().Def;

    [Fact]
    public void ProductAndPackUseTheRecipeProfileId()
    {
        var profileId = new RecipeProfile().ProfileId;

        Assert.Equal(profileId, _def.ProductId);
        Assert.Equal(profileId, _def.RecipeProfileId);
        Assert.Equal([profileId], _def.IndustryPackIds);
    }

    [Fact]
    public void CommissioningTasksOpenTheirViewForDebugging()
    {
        Assert.All(_def.CommissioningTasks, task => Assert.Equal("Debug", task.Intent));

        var homing = Assert.Single(_def.CommissioningTasks, task => task.TaskId == "AxisHoming");
        Assert.Equal("Motion", homing.EquipmentRole);
        Assert.Equal("Motion.AxisControl", homing.TargetViewId);
    }
}
