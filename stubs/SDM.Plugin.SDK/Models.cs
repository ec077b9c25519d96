// Stand-in for the platform's model and abstraction assemblies (SDM.Process.Models,
// SDM.Foundation.Models, SDM.Variable.Models, SDM.Recipe.Abstractions), which the platform hands in
// and no registry serves. Only the members the plug-in uses.
using SDM.Variable.Models;

namespace SDM.Process.Models
{
    /// <summary>
    /// A recipe field's key; equal by Value, so it serves as a dictionary key.
    /// </summary>
    public sealed record RecipeFieldKey(string Value);

    /// <summary>
    /// The platform's shared keys, each made once.
    /// </summary>
    public static class RecipeFieldKeys
    {
        public static RecipeFieldKey Step { get; } = new("recipe.step");
        public static RecipeFieldKey Name { get; } = new("recipe.name");
        public static RecipeFieldKey Remarks { get; } = new("recipe.remarks");
    }

    public enum KeyType
    {
        FLT,
        DRVFLT
    }

    public enum FieldType
    {
        Text,
        Number,
        Toggle
    }

    public enum RecipeFieldRole
    {
        StepKey,
        Status
    }

    /// <summary>
    /// The definition of one recipe field.
    /// </summary>
    public sealed class RspCfgDef
    {
        public int GridOrder { get; init; }
        public required RecipeFieldKey Key { get; init; }
        public RecipeFieldRole Role { get; init; }
        public string DisplayName { get; init; } = string.Empty;
        public string DisplayNameEN { get; init; } = string.Empty;
        public KeyType StepKeyType { get; init; }
        public FieldType Type { get; init; }
        public string Unit { get; init; } = string.Empty;
        public bool IsEnabled { get; init; }
        public bool IsRequired { get; init; }
        public bool IsReadOnly { get; init; }
        public bool IsSensitive { get; init; }
        public int? Precision { get; init; }
        public double? MinValue { get; init; }
        public double? MaxValue { get; init; }
        public double? Step { get; init; }
        public VariablePath SetpointVariable { get; init; } = VariablePath.Empty;
        public VariablePath ProcessValueVariable { get; init; } = VariablePath.Empty;
        public string DefaultValue { get; init; } = string.Empty;
        public string Description { get; init; } = string.Empty;
        public string CurveColor { get; init; } = string.Empty;
    }
}

namespace SDM.Foundation.Models
{
    public sealed class GroupDef
    {
        public string GroupId { get; init; } = string.Empty;
        public string Name { get; init; } = string.Empty;
        public int DisplayOrder { get; init; }
        public string Icon { get; init; } = string.Empty;
        public bool IsCollapsed { get; init; }
    }
}

namespace SDM.Variable.Models
{
    /// <summary>
    /// The path of a platform variable, such as "Recipe/{key}"; equal by Path.
    /// </summary>
    public sealed record VariablePath(string Path)
    {
        public static VariablePath Empty { get; } = new(string.Empty);
    }
}

namespace SDM.Recipe.Abstractions
{
    /// <summary>
    /// The platform calls Load when it opens a recipe and Save when it saves one, with the path of
    /// the recipe's vision configuration file.
    /// </summary>
    public interface IRecipeVisionCfgSession
    {
        void Load(string filePath);

        void Save(string filePath);
    }
}
