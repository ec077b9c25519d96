// Stand-in for the platform's plug-in SDK (SDM.Plugin.SDK and its Registration, Recipe and Exps
// namespaces), which the platform hands in and no registry serves. Only the members the plug-in uses.
using Microsoft.Extensions.DependencyInjection;
using Prism.Ioc;
using SDM.Foundation.Models;
using SDM.Process.Models;

namespace SDM.Plugin.SDK
{
    /// <summary>
    /// Marks a module for the platform to find and load.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AutoRegisterAttribute : Attribute
    {
    }
}

namespace SDM.Plugin.SDK.Registration
{
    public static class ServiceRegistrationExtensions
    {
        /// <summary>
        /// TAlias resolves to the very singleton registered for TImpl.
        /// </summary>
        public static IServiceCollection AddSingletonAlias<TAlias, TImpl>(this IServiceCollection services)
            where TAlias : class
            where TImpl : class, TAlias =>
            services.AddSingleton<TAlias>(provider => provider.GetRequiredService<TImpl>());

        /// <summary>
        /// Copies every registration of the collection into the container.
        /// </summary>
        public static void Populate(this IContainerExtension container, IServiceCollection services)
        {
            var target = ((ServiceProviderContainerExtension)container).Services;
            foreach (var descriptor in services)
            {
                target.Add(descriptor);
            }
        }
    }
}

namespace SDM.Plugin.SDK.Recipe
{
    [Flags]
    public enum RecipeProfileCapabilities
    {
        None = 0,
        Path = 1,
        Schema = 2,
        Groups = 4
    }

    public interface IRecipeProfileDef
    {
        string ProfileVersion { get; }
        string ProfileId { get; }
        string PluginId { get; }
        string DisplayName { get; }
        IReadOnlyCollection<RecipeFieldKey> FieldKeys { get; }
        IReadOnlyDictionary<RecipeFieldKey, RspCfgDef> FieldDefinitions { get; }
        IReadOnlyList<GroupDef> FieldGroups { get; }
        IReadOnlyDictionary<RecipeFieldKey, string> FieldGroupMap { get; }
        RecipeProfileCapabilities Capabilities { get; }
        IReadOnlyDictionary<RecipeFieldKey, string> DefaultSetpointVariablePathOverrides { get; }
        IReadOnlyDictionary<RecipeFieldKey, string> DefaultProcessValueVariablePathOverrides { get; }
    }
}

namespace SDM.Plugin.SDK.Exps
{
    public interface IProductExpsProvider
    {
        ProductExpsDef Def { get; }
    }

    [Flags]
    public enum ProductExpsCapabilities
    {
        None = 0,
        Trajectory = 1,
        Vision = 2,
        PlasmaPower = 4,
        MeasurementHead = 8
    }

    public sealed class ProductExpsDef
    {
        public string ProductId { get; init; } = string.Empty;
        public string DisplayName { get; init; } = string.Empty;
        public IReadOnlyList<string> IndustryPackIds { get; init; } = [];
        public string RecipeProfileId { get; init; } = string.Empty;
        public ProductExpsCapabilities Capabilities { get; init; }
        public IReadOnlyList<string> ProcessStages { get; init; } = [];
        public IReadOnlyList<ExpsMetricDef> RunMetrics { get; init; } = [];
        public IReadOnlyList<ExpsTaskDef> CommissioningTasks { get; init; } = [];
        public IReadOnlyList<ExpsFaultDef> Faults { get; init; } = [];
    }

    public sealed class ExpsMetricDef
    {
        public string MetricId { get; init; } = string.Empty;
        public string DisplayName { get; init; } = string.Empty;
        public string Unit { get; init; } = string.Empty;
        public string Source { get; init; } = string.Empty;
    }

    public sealed class ExpsTaskDef
    {
        public string TaskId { get; init; } = string.Empty;
        public string DisplayName { get; init; } = string.Empty;
        public string Intent { get; init; } = string.Empty;
        public string TargetViewId { get; init; } = string.Empty;
        public string EquipmentRole { get; init; } = string.Empty;
        public bool RequiredForCommissioning { get; init; }
    }

    public sealed class ExpsFaultDef
    {
        public string FaultId { get; init; } = string.Empty;
        public string DisplayName { get; init; } = string.Empty;
        public string EquipmentRole { get; init; } = string.Empty;
    }
}
