/*
 * Page that binds to the injected DescomplicaViewModel and awaits GetDescomplica each time it
 * appears, calling base.OnAppearing only after that fetch ends.
 */
using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class DescomplicaPageView : ContentPage
{
    DescomplicaViewModel viewModel;

    public DescomplicaPageView(DescomplicaViewModel vm)
    {
        InitializeComponent();

        BindingContext = viewModel = vm;
    }

    protected async override void OnAppearing()
    {
        await viewModel.GetDescomplica();

        base.OnAppearing();
    }
}
