/*
 * Drives the More menu: a fixed list of entries, each tagged with a MorePagesEnum value, and a
 * selection handler that dispatches on that value. Picking an item runs SelectedItemCommand, which
 * passes the item's page number to NavigateToPage. Most cases show a loading indicator and
 * navigate by route name. Two cases leave the app instead: one opens a website after confirmation
 * and one offers the phone dialer.
 */
using CommunityToolkit.Maui.Layouts;
using CynoTo.Enum;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.More;
using CynoTo.Services.More;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.More
{
    public class MoreHomeViewModel : BaseViewModel
    {
        private MoreModel _selectedItem;
        private ImageSource urlImage;

        public Command SelectedItemCommand { get; set; }
        public Command NavigateSite { get; set; }
        public Command NavigatePhone { get; set; }
        public List<MoreModel> MorelList { get; set; }
        public Command GoBackCommand { get; set; }

        public MoreModel SelectedItem
        {
            get => _selectedItem;
            // Runs the command and then resets the selection to null, so tapping the same item
            // again counts as a new selection. The reset re-enters this setter with null, which
            // the null check ignores.
            set 
            { 
                SetProperty(ref _selectedItem, value);
                if (_selectedItem != null)
                {
                    SelectedItemCommand.Execute(_selectedItem);
                    SelectedItem = null;
                }
            }
        }
        public ImageSource UrlImage
        {
            get
            {

                return urlImage;
            }
            set
            {
                SetProperty(ref urlImage, value);
            }
        }
        

        public MoreHomeViewModel(IConnectivity connectivity,IConfiguration configuration) : base(connectivity, configuration)
        {
            // SelectedItem.Page is read before the setter clears the selection. The async lambda
            // runs synchronously up to its first await, so the argument is evaluated while
            // SelectedItem still holds the tapped item. The command therefore expects SelectedItem
            // to be set when it runs.
            SelectedItemCommand = new Command(async () => await NavigateToPage(SelectedItem.Page));
            GoBackCommand = new Command(async () => await ShellNavigationHelper.GoBack());
            // Each entry's Page value must match a case in NavigateToPage; a value with no case
            // reaches the default branch and nothing happens.
            MorelList = new List<MoreModel>
            {
                new MoreModel{Title = "Outros serviços", Page = (int)MorePagesEnum.OTHERS_SERVICE, Image = ResourceHelper.GetImageSource("open")},
                new MoreModel{Title = "Central 156", Page = (int)MorePagesEnum.CHANNELS_PAGE, Image = ResourceHelper.GetImageSource("phone")},
                new MoreModel{Title = "Outros canais de atendimento", Page = (int)MorePagesEnum.OTHERS_CHANNELS, Image = ResourceHelper.GetImageSource("message")},
                new MoreModel { Title = "Praças de atendimento das Subprefeituras", Page = (int)MorePagesEnum.SQUARE_CHANNELS, Image = ResourceHelper.GetImageSource("office")},
                new MoreModel{Title = "Descomplica SP", Page = (int)MorePagesEnum.DESCOMPLICA_PAGE, Image = ResourceHelper.GetImageSource("office")},
                new MoreModel { Title = "Dúvidas frequentes", Page = (int)MorePagesEnum.QNA_PAGE, Image = ResourceHelper.GetImageSource("help")},
                new MoreModel { Title = "Termos de uso", Page = (int)MorePagesEnum.TERM_OF_USE_PAGE, Image = ResourceHelper.GetImageSource("info")},
                new MoreModel { Title = "Política de privacidade", Page = (int)MorePagesEnum.POLICY_OF_PRIVACY_PAGE, Image = ResourceHelper.GetImageSource("info")},
                new MoreModel { Title = "Avaliar o aplicativo", Page = (int)MorePagesEnum.EVALUATE_APP_PAGE, Image = ResourceHelper.GetImageSource("star")},
                new MoreModel { Title = "Sobre o aplicativo", Page = (int)MorePagesEnum.ABOUT_APP_PAGE, Image = ResourceHelper.GetImageSource("info")}
            };

            UserDialogs.Instance.HideHud();
        }

        private async Task NavigateToPage(int page)
        {
            // Route cases open the loading indicator before navigating, and the target view models
            // close it. EvaluateAppViewModel does so in its constructor, and the policy and terms
            // view models do so after loading their text.
            switch(page)
            {
                case (int)MorePagesEnum.OTHERS_SERVICE:
                    // The website and phone cases open no loading indicator, because they either
                    // stay on this page or hand off to another app.
                    await getOthersServiceAsync();
                    break;
                case (int)MorePagesEnum.CHANNELS_PAGE:
                    getPhone();
                    break;
                case (int)MorePagesEnum.OTHERS_CHANNELS:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("OthersChannelsView");
                    break;
                case (int)MorePagesEnum.SQUARE_CHANNELS:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("SquaresChannelsView");
                    break;
                case (int)MorePagesEnum.QNA_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("QnaView");
                    break;
                case (int)MorePagesEnum.TERM_OF_USE_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("TermsOfUsePageView");
                    break;
                case (int)MorePagesEnum.POLICY_OF_PRIVACY_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("PolicyOfPrivacyPageView");
                    break;
                case (int)MorePagesEnum.EVALUATE_APP_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("EvaluateAppPageView");
                    break;
                case (int)MorePagesEnum.DESCOMPLICA_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("DescomplicaPageView");
                    break;
                case (int)MorePagesEnum.ABOUT_APP_PAGE:
                    UserDialogs.Instance.Loading(GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo("AboutAppPageView");
                    break;

                default: break;
            }
        }

        private async Task getOthersServiceAsync()
        {
            // Asks a yes/no question first; only a yes answer opens the site URL through the
            // system launcher.
            var canOpen = await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.RedirectMessage, AlertStrings.DisplayYesButton, AlertStrings.DisplayNoButton);

            if (canOpen)
                await Launcher.OpenAsync(new Uri(ErrorStrings.UrlSite));
        }

        private void getPhone()
        {
            // Shows an information alert whose OK action opens the dialer. On devices without
            // dialer support, pressing OK does nothing further.
            UserDialogs.Instance.Alert(new Controls.UserDialogs.Maui.AlertConfig
            {
                Title = "Telefone",
                Message = "Você será redirecionado para um aplicativo externo!",
                OkText = "OK",
                Action = () =>
                {
                    if (PhoneDialer.IsSupported)
                        PhoneDialer.Default.Open(ErrorStrings.NumberSite);
                }
            });
        }
    }
}
