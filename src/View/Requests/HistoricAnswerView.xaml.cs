/*
 * Page that binds to the injected HistoricAnswerViewModel and awaits the view model's LoadData
 * every time the page is navigated to, after the base handler runs.
 */
using CynoTo.ViewModels.Requests;

namespace CynoTo.View.Requests;

public partial class HistoricAnswerView : ContentPage
{
    HistoricAnswerViewModel viewModel;
    public HistoricAnswerView(HistoricAnswerViewModel vm)
    {
        InitializeComponent();
        BindingContext = viewModel = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await viewModel.LoadData();
    }
}
