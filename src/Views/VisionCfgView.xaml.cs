/*
 * Themed control for vision configuration; the second constructor binds the given view model as
 * its DataContext.
 */
using Plugin.Recipe.AtmosphericPlasma.ViewModels;
using SDM.UI.Foundation;

namespace Plugin.Recipe.AtmosphericPlasma.Views;

public partial class VisionCfgView : ThemedUserControl
{
    public VisionCfgView()
    {
        InitializeComponent();
    }

    public VisionCfgView(VisionCfgViewModel viewModel) : this()
    {
        DataContext = viewModel;
    }
}
