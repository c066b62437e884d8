/*
 * Page that only binds to the injected AnnexRequestViewModel and loads nothing itself.
 */
using CynoTo.ViewModels.Request;

namespace CynoTo.View.Request;

public partial class AnnexRequestPageView : ContentPage
{
    public AnnexRequestPageView(AnnexRequestViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
