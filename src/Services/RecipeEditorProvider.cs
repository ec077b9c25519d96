/*
 * Supplies the editors for the "AtmosphericPlasma" profile: the recipe editor comes from the
 * shared shell factory, and the vision configuration view is built here.
 */
using Plugin.Recipe.AtmosphericPlasma.ViewModels;
using Plugin.Recipe.AtmosphericPlasma.Views;
using SDM.UI.Foundation.Abstractions;
using System.Windows;

namespace Plugin.Recipe.AtmosphericPlasma.Services;

public sealed class RecipeEditorProvider : IRecipeEditorViewProvider
{
    private readonly IRecipeEditorShellFactory _editorShell;
    private readonly VisionCfgViewModel _visionCfgViewModel;

    public RecipeEditorProvider(IRecipeEditorShellFactory editorShell, VisionCfgViewModel visionCfgViewModel)
    {
        _editorShell = editorShell;
        _visionCfgViewModel = visionCfgViewModel;
    }

    public string ProfileId => "AtmosphericPlasma";

    public FrameworkElement CreateEditor() => _editorShell.CreateEditor();

    /// <summary>
    /// Each call creates a new view, but every view shares the one injected view model, so their
    /// state is common.
    /// </summary>
    public FrameworkElement CreateVisionCfgView() => new VisionCfgView(_visionCfgViewModel);
}
