// Stand-in for the platform's WPF foundation library (SDM.UI.Foundation), which the platform hands
// in and no registry serves. Only the members the plug-in and the example host use.
using System.Windows;
using System.Windows.Controls;

namespace SDM.UI.Foundation
{
    /// <summary>
    /// The platform's base for themed views; the stand-in applies no theme.
    /// </summary>
    public class ThemedUserControl : UserControl
    {
    }
}

namespace SDM.UI.Foundation.Mvvm
{
    /// <summary>
    /// Change notification for view models, handed on to CommunityToolkit.Mvvm.
    /// </summary>
    public abstract class ObservableObject : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
    }
}

namespace SDM.UI.Foundation.Abstractions
{
    public interface IRecipeEditorViewProvider
    {
        string ProfileId { get; }

        FrameworkElement CreateEditor();

        FrameworkElement CreateVisionCfgView();
    }

    /// <summary>
    /// The platform's shared recipe editor shell.
    /// </summary>
    public interface IRecipeEditorShellFactory
    {
        FrameworkElement CreateEditor();
    }

    /// <summary>
    /// A plain stand-in for the platform's editor shell, for the example host: it shows only a
    /// caption where the platform shows its recipe editor.
    /// </summary>
    public sealed class StandInRecipeEditorShellFactory : IRecipeEditorShellFactory
    {
        public FrameworkElement CreateEditor() =>
            new TextBlock { Text = "Recipe editor shell (platform stand-in)", Margin = new Thickness(8) };
    }
}
