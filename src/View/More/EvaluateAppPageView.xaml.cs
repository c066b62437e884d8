/*
 * MAUI page bound to the view model it receives; changing a radio button opens an entry through
 * that view model's command.
 */
using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class EvaluateAppPageView : ContentPage
{
    EvaluateAppViewModel viewModel;

    public EvaluateAppPageView(EvaluateAppViewModel vm)
    {
        InitializeComponent();
        // Also kept in a field so the handler below can reach its commands.
        BindingContext = viewModel = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    private void InsertingIOSImages()
    {
    }

    void RadioButton_CheckedChanged(System.Object sender, Microsoft.Maui.Controls.CheckedChangedEventArgs e)
    {
        // Runs on uncheck as well as check.
        viewModel.OpenEntryCommand.Execute(null);
    }
}
