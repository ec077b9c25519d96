using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Recipe.AtmosphericPlasma;
using Prism.Ioc;
using SDM.Plugin.SDK.Exps;
using SDM.Plugin.SDK.Recipe;
using SDM.Plugin.SDK.Registration;
using SDM.Recipe.Abstractions;
using SDM.UI.Foundation.Abstractions;

namespace HostExample;

/// <summary>
/// Starts the plug-in as the platform does: the platform's editor shell (a stand-in here) goes into
/// the container, then RecipeModule registers its services and the host resolves them.
/// </summary>
public static class Program
{
    [STAThread]
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: HostExample <vision configuration file>");
            return 1;
        }

        var container = new ServiceProviderContainerExtension();
        var platformServices = new ServiceCollection();
        platformServices.AddSingleton<IRecipeEditorShellFactory, StandInRecipeEditorShellFactory>();
        container.Populate(platformServices);

        var module = new RecipeModule();
        module.RegisterTypes(container);
        module.OnInitialized(container);

        var profile = container.Resolve<IRecipeProfileDef>();
        var product = container.Resolve<IProductExpsProvider>().Def;
        var session = container.Resolve<IRecipeVisionCfgSession>();
        var editorProvider = container.Resolve<IRecipeEditorViewProvider>();

        Console.WriteLine($"{profile.DisplayName} ({profile.ProfileId} {profile.ProfileVersion})");
        foreach (var (key, definition) in profile.FieldDefinitions.OrderBy(entry => entry.Value.GridOrder))
        {
            Console.WriteLine($"  {key.Value}\t{definition.DisplayName}\t{definition.Unit}\t{profile.FieldGroupMap.GetValueOrDefault(key)}");
        }

        Console.WriteLine($"{product.DisplayName} stages: {string.Join(" > ", product.ProcessStages)}");
        foreach (var task in product.CommissioningTasks)
        {
            Console.WriteLine($"  {task.TaskId}\t{task.DisplayName}\t{task.TargetViewId}");
        }

        var path = args[0];
        session.Load(path);
        var panel = new DockPanel();
        var editor = editorProvider.CreateEditor();
        DockPanel.SetDock(editor, Dock.Top);
        panel.Children.Add(editor);
        panel.Children.Add(editorProvider.CreateVisionCfgView());
        var window = new Window { Title = profile.DisplayName, Content = panel, Width = 1200, Height = 600 };
        window.Closed += (_, _) => session.Save(path);
        return new Application().Run(window);
    }
}
