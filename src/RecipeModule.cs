/*
 * Registers this plugin's recipe profile, product description, vision configuration view model and
 * editor provider with the host container. The registrations are built on a Microsoft
 * ServiceCollection and then copied into the Prism container. Nothing runs after initialization.
 */
using Plugin.Recipe.AtmosphericPlasma.Models;
using Plugin.Recipe.AtmosphericPlasma.Services;
using Plugin.Recipe.AtmosphericPlasma.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Prism.Ioc;
using Prism.Modularity;
using SDM.Plugin.SDK;
using SDM.Plugin.SDK.Exps;
using SDM.Plugin.SDK.Registration;
using SDM.Plugin.SDK.Recipe;
using SDM.Recipe.Abstractions;
using SDM.UI.Foundation.Abstractions;

namespace Plugin.Recipe.AtmosphericPlasma;

[AutoRegister]
public sealed class RecipeModule : IModule
{
    /// <summary>
    /// The cast assumes the registry Prism passes in also implements IContainerExtension, which
    /// Populate needs in order to receive the collected registrations.
    /// </summary>
    public void RegisterTypes(IContainerRegistry containerRegistry)
    {
        var services = new ServiceCollection();
        ConfigureManual(services);
        ((IContainerExtension)containerRegistry).Populate(services);
    }

    private void ConfigureManual(IServiceCollection services)
    {
        // Each concrete type is added as a singleton and then aliased to the SDK interface the
        // host looks it up by.
        services.AddSingleton<RecipeProfile>();
        services.AddSingletonAlias<IRecipeProfileDef, RecipeProfile>();
        services.AddSingleton<ExpsProvider>();
        services.AddSingletonAlias<IProductExpsProvider, ExpsProvider>();
        services.AddSingleton<VisionCfgViewModel>();
        services.AddSingletonAlias<IRecipeVisionCfgSession, VisionCfgViewModel>();
        services.AddSingleton<RecipeEditorProvider>();
        services.AddSingletonAlias<IRecipeEditorViewProvider, RecipeEditorProvider>();
    }

    /// <summary>
    /// Left empty because all setup happens during registration.
    /// </summary>
    public void OnInitialized(IContainerProvider containerProvider)
    {
    }
}
