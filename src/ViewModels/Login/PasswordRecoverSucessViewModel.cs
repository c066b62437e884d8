/*
 * Backs the screen shown after a password recovery request. It loads the "verde" image for display
 * and offers one command that sends navigation back through NavNavigationHelper.GoBackToRoot.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.Strings.Login;
using CynoTo.Validators;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.Login;

public partial class PasswordRecoverSucessViewModel : BaseViewModel
{
    #region Commands
    public Command GoBackCommand { get; set; }
    #endregion

    #region notify

    /// <summary>
    /// The toolkit generates the ImageSucess property from this field. The constructor assigns that
    /// property so the change is announced.
    /// </summary>
    [ObservableProperty]
    private ImageSource imageSucess;

    #endregion

    public PasswordRecoverSucessViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
        GoBackCommand = new Command(async () => await NavNavigationHelper.GoBackToRoot());
        ImageSucess = ImageHelper.GetImageSourceFromFile("verde");
    }
}
