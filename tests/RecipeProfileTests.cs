using Plugin.Recipe.AtmosphericPlasma.Models;
using SDM.Process.Models;
using SDM.Variable.Models;

namespace Plugin.Recipe.AtmosphericPlasma.Tests;

public class RecipeProfileTests
{
    private readonly RecipeProfile _profile = new();

    [Fact]
    public void EveryPluginFieldHasItsOwnDefinitionAndAGroup()
    {
        RecipeFieldKey[] shared = [RecipeFieldKeys.Step, RecipeFieldKeys.Name, RecipeFieldKeys.Remarks];
        var pluginKeys = _profile.FieldKeys.Except(shared).ToList();

        Assert.Equal(24, _profile.FieldKeys.Distinct().Count());
        Assert.Equal(shared, _profile.FieldKeys.Take(3));
        Assert.Equal(pluginKeys.OrderBy(k => k.Value), _profile.FieldDefinitions.Keys.OrderBy(k => k.Value));
        Assert.All(_profile.FieldDefinitions, entry => Assert.Equal(entry.Key, entry.Value.Key));
        Assert.All(pluginKeys, key => Assert.True(_profile.FieldGroupMap.ContainsKey(key), key.Value));
    }

    [Fact]
    public void DefinitionsFollowTheRulesOfTheirFieldType()
    {
        var definitions = _profile.FieldDefinitions;

        var number = definitions[new RecipeFieldKey("atmospheric.gas.cda.flow")];
        Assert.Equal(2, number.Precision);
        Assert.Equal(0.1, number.Step);
        Assert.Equal("0", number.DefaultValue);
        Assert.Equal("#F5A623", number.CurveColor);
        Assert.All(definitions.Values.Where(d => d.Type == FieldType.Number), d => Assert.True(d.MinValue < d.MaxValue, d.Key.Value));

        var toggle = definitions[new RecipeFieldKey("atmospheric.power.enabled")];
        Assert.Equal(FieldType.Toggle, toggle.Type);
        Assert.Equal("false", toggle.DefaultValue);
        Assert.Equal(string.Empty, toggle.CurveColor);
        Assert.Null(toggle.Precision);

        var text = definitions[new RecipeFieldKey("atmospheric.meta.recipeType")];
        Assert.Equal(FieldType.Text, text.Type);
        Assert.Equal(string.Empty, text.DefaultValue);

        Assert.All(definitions, entry => Assert.Equal(new VariablePath($"Recipe/{entry.Key.Value}"), entry.Value.SetpointVariable));
    }

    [Fact]
    public void StepDurationIsTheOnlyStatusField()
    {
        var status = Assert.Single(_profile.FieldDefinitions.Values, d => d.Role == RecipeFieldRole.Status);
        Assert.Equal("atmospheric.timing.stepDurationSeconds", status.Key.Value);
    }
}
