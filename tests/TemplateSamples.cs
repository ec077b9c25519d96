using System.Reflection;
using Plugin.Recipe.AtmosphericPlasma.ViewModels;

namespace Plugin.Recipe.AtmosphericPlasma.Tests;

internal static class TemplateSamples
{
    public static readonly PropertyInfo[] Properties = typeof(VisionTemplateItemViewModel).GetProperties();

    /// <summary>
    /// Sets every value from the seed and the property, so two seeds differ in every value and
    /// seed 1 differs from every default.
    /// </summary>
    public static VisionTemplateItemViewModel Fill(VisionTemplateItemViewModel item, int seed)
    {
        for (var i = 0; i < Properties.Length; i++)
        {
            object value = Type.GetTypeCode(Properties[i].PropertyType) switch
            {
                TypeCode.String => $"{Properties[i].Name}-{seed}",
                TypeCode.Boolean => seed % 2 == 0,
                TypeCode.Int32 => seed * 100 + i,
                TypeCode.Double => seed + i / 100.0,
                _ => new Guid(seed, 0, 0, new byte[8])
            };
            Properties[i].SetValue(item, value);
        }

        return item;
    }

    public static void AssertSameValues(VisionTemplateItemViewModel expected, VisionTemplateItemViewModel actual) =>
        Assert.Equal(Properties.Select(p => p.GetValue(expected)), Properties.Select(p => p.GetValue(actual)));
}
