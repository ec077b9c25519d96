using Plugin.Recipe.AtmosphericPlasma.ViewModels;

namespace Plugin.Recipe.AtmosphericPlasma.Tests;

public class VisionTemplateItemViewModelTests
{
    [Fact]
    public void CloneCopiesEveryValueAndAnEditLeavesTheSourceAsItWas()
    {
        var source = TemplateSamples.Fill(new VisionTemplateItemViewModel(), 1);

        var draft = source.Clone();
        TemplateSamples.AssertSameValues(source, draft);

        TemplateSamples.Fill(draft, 2);
        TemplateSamples.AssertSameValues(TemplateSamples.Fill(new VisionTemplateItemViewModel(), 1), source);
    }

    [Fact]
    public void EveryValueRaisesChangeNotification()
    {
        var item = new VisionTemplateItemViewModel();
        var changed = new List<string?>();
        item.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        TemplateSamples.Fill(item, 1);

        Assert.Equal(TemplateSamples.Properties.Select(p => p.Name), changed);
    }
}
