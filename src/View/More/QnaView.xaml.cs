using CynoTo.ViewModel.More;

namespace CynoTo.View.More;

public partial class QnaView : ContentPage
{
    public QnaViewModel vm;
    public QnaView(QnaViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        await Task.Run(() => vm.LoadData());
    }

    // The list follows the text as it changes, so clearing it brings the full list back.
    void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
    {
        vm.SearchCommand.Execute(null);
    }
}
