/*
 * Holds the data for a screen that lists a request's attachments: a back command, an eye icon and
 * a fixed list of two sample attachments built in the constructor. Selecting an entry is undone at
 * once, so a tap never leaves an item selected.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Strings.Request;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.Request
{
    public partial class AnnexRequestViewModel : BaseViewModel, IQueryAttributable
    {
        public Command GoBackCommand { get; set; }
        public Command SelectedRequestCommand { get; set; }
        [ObservableProperty]
        private ImageSource urlImage;
        [ObservableProperty]
        private Image iconEye;
        private AnnexModel _selectedItem;
        public List<AnnexModel> AnnexList { get; set; }
        /// <summary>
        /// Setting a non-null item stores it and raises the change, then assigns null through this
        /// same setter. The nested call stops because null fails the check, so the bound list sees
        /// the selection cleared right after each tap.
        /// </summary>
        public AnnexModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                SetProperty(ref _selectedItem, value);
                if (_selectedItem is not null)
                {
                    SelectedItem = null;
                }
               
            }
        }

        public AnnexRequestViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
            GoBackCommand = new Command(async () =>
            {
                await ShellNavigationHelper.GoBack();
            });
            
           IconEye = ResourceHelper.GetImageFromResource("Logo", 20, 20);
           AnnexList = [
               new AnnexModel() {Title ="25/05/2019 ás 18h00",  TipoAnexo="Carro_Abandonado.png", Image =ResourceHelper.GetImageSource("paperclip"), ImageEye = ResourceHelper.GetImageSource("eye") },
               new AnnexModel() {Title ="21/05/2019 ás 19h00", TipoAnexo="Buraco_Na_Via.png", Image =ResourceHelper.GetImageSource("paperclip"), ImageEye = ResourceHelper.GetImageSource("eye") }
           ];


            // Hides any loading indicator still on screen once the list is ready.
            Controls.UserDialogs.Maui.UserDialogs.Instance.HideHud();

        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
        }
    }
}
