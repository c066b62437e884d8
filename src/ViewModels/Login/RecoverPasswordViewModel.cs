/*
 * Collects an email address, checks it and asks PasswordService to start password recovery, then
 * opens the success page. Validation happens inside the Email getter: each read recomputes IsValid
 * on the validator with Id 1. RecoveryPassword reads Email before it checks the Validator list, so
 * that list is up to date when it is inspected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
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

public partial class RecoverPasswordViewModel : BaseViewModel
{
    #region Commands
    public Command FinishCommand { get; set; }
    #endregion

    #region notify

    private string email = string.Empty;
    public string Email
    {
        get
        {
            // ToList forces the deferred Select to run; without it IsValid would never be updated.
            // Bindings that read Email also revalidate it.
            Validator.Where(c => c.Id == 1).Select(c =>
            {
                c.IsValid = FieldValidator.EmailValidator(email);
                return c;
            }).ToList();
            return email;
        }
        set
        {
            SetProperty(ref email, value);
        }
    }

    public List<FieldValidator> Validator { get; set; }

    [ObservableProperty]
    private IConfiguration config;
    #endregion

    public RecoverPasswordViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
        FinishCommand = new Command(async () => await RecoveryPassword());

        // Id 1 ties this entry to the email check in the Email getter; the entry starts invalid
        // until the first read.
        Validator = new List<FieldValidator>()
        {
            new FieldValidator(){Id=1,IsValid=false,ErrorMenssage=Strings.Helper.ValidatorStrings.InvalidEmail}

        };

        config = configuration;
    }

    #region Method
    public async Task RecoveryPassword()
    {

        // A null or empty address returns without any alert. This read also refreshes the email
        // validator before the check below.
        if (string.IsNullOrEmpty(Email))
            return;

        PasswordService passwordService = new(appConfiguration);
        try
        {
            var invalid = Validator.Where(x => !x.IsValid).ToList();
            if (invalid is not null && invalid.Count() > 0)
            {
                // Only the first invalid entry's message is shown.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, invalid.FirstOrDefault().ErrorMenssage, AlertStrings.DisplayOkButton);
                return;
            }

            // The loading dialog is disposed when the block exits, including on an exception, so
            // it is gone before either catch shows its alert.
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                await passwordService.RecoveryPassword(email);
                await NavNavigationHelper.GoForward(new View.Login.PasswordRecoverSucessPageView(new PasswordRecoverSucessViewModel(connectivity, configuration)));
                return;
            }
            
        }
        catch (ExceptionHelper ex)
        {
            // Service errors wrapped in ExceptionHelper show their own message; any other
            // exception falls through to the general service error below.
            await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ex.ErrorMessage, AlertStrings.DisplayOkButton);
            return;

        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            return;
        }
    }
    #endregion
}
