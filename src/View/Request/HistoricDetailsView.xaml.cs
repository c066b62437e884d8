/*
 * Shows a page bound to its injected view model and has the view model reload its data each time
 * the page is navigated to.
 */
using CynoTo.Models.Request;
using CynoTo.ViewModels.Request;
using System.Web;

namespace CynoTo.View.Request;

[QueryProperty("idRequest", "idRequest")]
public partial class HistoricDetailsView : ContentPage
{
    private HistoricDetailsViewModel viewModel;

    public HistoricDetailsView(HistoricDetailsViewModel vm)
    {
        InitializeComponent();
        // Keeping the view model in a field lets OnNavigatedTo call it without casting
        // BindingContext.
        BindingContext = viewModel = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await viewModel.LoadData();
    }
}
