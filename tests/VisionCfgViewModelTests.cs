using Plugin.Recipe.AtmosphericPlasma.ViewModels;
using SDM.Recipe.Abstractions;

namespace Plugin.Recipe.AtmosphericPlasma.Tests;

public class VisionCfgViewModelTests : IDisposable
{
    private readonly string _directory = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(_directory, true);

    [Fact]
    public void SavedTemplatesComeBackWholeInAFreshSession()
    {
        var path = Save("vision.json", 1, 2);

        var loaded = new VisionCfgViewModel();
        ((IRecipeVisionCfgSession)loaded).Load(path);

        Assert.Equal(2, loaded.Templates.Count);
        TemplateSamples.AssertSameValues(TemplateSamples.Fill(new VisionTemplateItemViewModel(), 1), loaded.Templates[0]);
        TemplateSamples.AssertSameValues(TemplateSamples.Fill(new VisionTemplateItemViewModel(), 2), loaded.Templates[1]);
        Assert.Contains("\"TemplateKey\": \"TemplateKey-1\"", File.ReadAllText(path));
    }

    [Fact]
    public void LoadingAnotherFileReplacesTheTemplates()
    {
        var session = new VisionCfgViewModel();
        session.Load(Save("first.json", 1, 2));

        session.Load(Save("second.json", 3));

        TemplateSamples.AssertSameValues(TemplateSamples.Fill(new VisionTemplateItemViewModel(), 3), Assert.Single(session.Templates));
    }

    [Fact]
    public void AMissingFileGivesNoTemplates()
    {
        var session = new VisionCfgViewModel();
        session.Templates.Add(new VisionTemplateItemViewModel());

        session.Load(Path.Combine(_directory, "new-recipe.json"));

        Assert.Empty(session.Templates);
    }

    private string Save(string fileName, params int[] seeds)
    {
        var session = new VisionCfgViewModel();
        foreach (var seed in seeds)
        {
            session.Templates.Add(TemplateSamples.Fill(new VisionTemplateItemViewModel(), seed));
        }

        var path = Path.Combine(_directory, fileName);
        ((IRecipeVisionCfgSession)session).Save(path);
        return path;
    }
}
