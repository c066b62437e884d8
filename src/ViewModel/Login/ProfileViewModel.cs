/*
 * Backs a profile screen that shows the signed-in user's stored record and lets one field at a
 * time be edited and saved. LoadData reads the user JSON from Preferences into the shared user
 * field and the bound properties; a missing or unreadable record sends the app through InvalidUser
 * to the introduction page. Each editable field has an Edit command that clears its visibility
 * flag and sets IsEditing. It also has a Save command that, except for the social name, checks
 * that field's Validator entry, then copies the value into user, sends it with
 * PersonService.UpdatePerson and rewrites Preferences, restoring the old value on any exception.
 * Validation flags are refreshed as a side effect of reading the FullName, CEP, PhoneNumber and
 * Email getters.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.User;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.View.Login;
using CynoTo.ViewModels;
using CynoTo.ViewModels.Login;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Controls.UserDialogs.Maui;
using Microsoft.Maui.ApplicationModel;

namespace CynoTo.ViewModel.Login;

public partial class ProfileViewModel : BaseViewModel
{
    private string fullName = string.Empty;
    /// <summary>
    /// Holds one entry per validated field, matched by Id: 1 name, 2 zip code, 3 phone, 4 email.
    /// The property getters write each entry's IsValid, and IsValid(id) reads it before a save.
    /// </summary>
    public List<FieldValidatorHelper> Validator { get; set; }
    public string FullName
    {
        // Reading FullName re-runs NameValidator and stores the result in the entry with Id 1.
        // ToList forces the lazy Select to run; without it no flag would be written. Both branches
        // of the pattern test return fullName, so validation never changes the returned value.
        get => (Validator?.Where(c => c.Id == 1)
                .Select(c =>
                {
                    c.IsValid = FieldValidatorHelper.NameValidator(fullName);
                    return c;
                })!).ToList() is List<FieldValidatorHelper> result
                ? fullName  //Workaround because Validator setter is on a getter.
                : fullName;
        // The setter only stores the value. The flag for Id 1 is updated on the next read of the
        // getter, not here.
        set => SetProperty(ref fullName, value);
    }

    /// <summary>
    /// EditName clears this flag and SaveName sets it back at its end. The other visibility flags
    /// follow the same pattern for their own fields.
    /// </summary>
    private bool fullNameVisibility = true;
    public bool FullNameVisibility
    {
        get => fullNameVisibility;
        set => SetProperty(ref fullNameVisibility, value);
    }

    private string socialName = string.Empty;
    public string SocialName
    {
        get => socialName;
        set => SetProperty(ref socialName, value);
    }

    private bool socialNameVisibility = true;
    public bool SocialNameVisibility
    {
        get => socialNameVisibility;
        set => SetProperty(ref socialNameVisibility, value);
    }

    private string cep = string.Empty;
    public string CEP
    {
        // Uses the same read-time validation as FullName, writing CepValidatorWithMask's result
        // into the entry with Id 2, which SaveCEP checks through IsValid(2).
        get => (Validator?.Where(c => c.Id == 2)
                .Select(c =>
                {
                    c.IsValid = FieldValidatorHelper.CepValidatorWithMask(cep);
                    return c;
                })!).ToList() is List<FieldValidatorHelper> result
                ? cep  //Workaround because Validator setter is on a getter.
                : cep;
        set => SetProperty(ref cep, value);
    }

    private bool cepVisibility = true;
    public bool CepVisibility
    {
        get => cepVisibility;
        set => SetProperty(ref cepVisibility, value);
    }

    private string phoneNumber = string.Empty;
    public string PhoneNumber
    {
        // Writes PhoneValidatorWithMask's result for the current text into entry Id 3. The text is
        // the area code and number joined without a separator, as LoadData and SaveTelefone's
        // rollback build it.
        get => (Validator?.Where(c => c.Id == 3)
                .Select(c =>
                {
                    c.IsValid = FieldValidatorHelper.PhoneValidatorWithMask(phoneNumber);
                    return c;
                })!).ToList() is List<FieldValidatorHelper> result
                ? phoneNumber  //Workaround because Validator setter is on a getter.
                : phoneNumber;
        set => SetProperty(ref phoneNumber, value);
    }

    private bool phoneNumberVisibility = true;
    public bool PhoneNumberVisibility
    {
        get => phoneNumberVisibility;
        set => SetProperty(ref phoneNumberVisibility, value);
    }

    private string email = string.Empty;
    public string Email
    {
        // Writes EmailValidator's result into entry Id 4, which SaveEmail checks before sending.
        get => (Validator?.Where(c => c.Id == 4)
                .Select(c =>
                {
                    c.IsValid = FieldValidatorHelper.EmailValidator(email);
                    return c;
                })!).ToList() is List<FieldValidatorHelper> result
                ? email  //Workaround because Validator setter is on a getter.
                : email;
        set => SetProperty(ref email, value);
    }

    private bool emailVisibility = true;
    public bool EmailVisibility
    {
        get => emailVisibility;
        set => SetProperty(ref emailVisibility, value);
    }

    /// <summary>
    /// The CommunityToolkit generator turns this field into an observable IsEditing property. It
    /// works as a single-field lock: an Edit command does nothing while another field is being
    /// edited.
    /// </summary>
    [ObservableProperty]
    private bool isEditing;

    private string cpf = string.Empty;
    public string CPF
    {
        // CPF is kept raw in the field and formatted through FormatHelper.FormatCpf on every read.
        // No command edits it; only LoadData sets it.
        get => FormatHelper.FormatCpf(cpf);
        set => SetProperty(ref cpf, value);
    }

    /// <summary>
    /// The user record shared by LoadData, the Save commands and Logout. It is assigned only in
    /// LoadData, and the other members assume that has already happened.
    /// </summary>
    private UserModel user = null!;

    public ProfileViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
    {
        // All four entries start with IsValid false, so IsValid(id) rejects a save until the
        // matching property getter has been read at least once.
        Validator = new List<FieldValidatorHelper>()
        {
            new FieldValidatorHelper()
            {
                Id = 1,
                IsValid = false,
                ErrorMenssage = Strings.Helper.ValidatorStrings.InvalidName
            },
            new FieldValidatorHelper()
            {
                Id = 2,
                IsValid = false,
                ErrorMenssage = Strings.Helper.ValidatorStrings.InvalidZipCode
            },

            new FieldValidatorHelper()
            {
                Id = 3,
                IsValid = false,
                ErrorMenssage = Strings.Helper.ValidatorStrings.InvalidPhone
            },
            new FieldValidatorHelper()
            {
                Id = 4,
                IsValid = false,
                ErrorMenssage = Strings.Helper.ValidatorStrings.InvalidEmail
            },
        };
    }

    /// <summary>
    /// Awaiting this method does not wait for the profile to be filled. The work is handed to
    /// MainThread.BeginInvokeOnMainThread as an async lambda, so property changes happen on the UI
    /// thread, and the returned task completes without waiting for that lambda.
    /// </summary>
    public async Task LoadData()
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                try
                {
                    // The stored JSON is read under GeneralStrings.User with an empty-string
                    // default. A null result and a parse exception both lead to InvalidUser.
                    user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""))!;
                    if (user != null)
                    {
                        // Null or empty values become "", so the getters' validators and FormatCpf
                        // always receive a string. Assigning through the properties also raises
                        // change notifications.
                        FullName = string.IsNullOrEmpty(user.Name) ? "" : user.Name;
                        CPF = string.IsNullOrEmpty(user.CPF) ? "" : user.CPF;
                        Email = string.IsNullOrEmpty(user.Email) ? "" : user.Email;
                        SocialName = string.IsNullOrEmpty(user.SocialName) ? "" : user.SocialName!;
                        CEP = string.IsNullOrEmpty(user.ZipCode) ? "" : user.ZipCode!;
                        var phones = user.PhoneNumbers;
                        if (phones != null && phones.Count() > 0)
                        {
                            // Only the first phone entry is shown, as the area code followed
                            // directly by the number; for example, area code 11 and number
                            // 987654321 become "11987654321".
                            PhoneNumber = phones.FirstOrDefault()!.AreaCode.ToString() + phones.FirstOrDefault()!.PhoneNumber.ToString();
                        }
                        else
                        {
                            PhoneNumber = "";
                        }
                    }
                    else
                        await InvalidUser();
                }
                catch (Exception ex)
                {
                    // Any failure while reading or applying the stored user is treated as an
                    // invalid session.
                    await InvalidUser();
                }
            }
            finally
            {
                // Runs whether the load succeeded or went through InvalidUser, so the busy flag
                // and the HUD are cleared once the queued work ends.
                IsBusy = false;
                UserDialogs.Instance.HideHud();
            }
        });
    }

    /// <summary>
    /// Shows the unauthorized alert, then removes the entry under PreferenceStrings.User and opens
    /// a new introduction page before the remote logouts, so the local sign-out happens even if
    /// those calls fail. The user is re-read here; if it is null, the IdUser access throws into the
    /// empty catch after navigation is already done.
    /// </summary>
    public async Task InvalidUser()
    {
        await AlertHelper.DisplayAlertT(AlertStrings.GeneralErrorTitle, ErrorStrings.Unauthorized, AlertStrings.DisplayOkButton);
        var loginService = new LoginService(appConfiguration);
        try
        {
            var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));
            Preferences.Remove(PreferenceStrings.User);
            NavNavigationHelper.NewMainPage(new IntroductionPageView(new IntroductionViewModel(connectivity, configuration, navNavigation)));
            await loginService.Logout(user.IdUser);
            await loginService.LogoutGovBr();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// RelayCommand generates a bindable EditNameCommand. Every Edit method starts editing only
    /// when no field is already being edited.
    /// </summary>
    [RelayCommand]
    public void EditName()
    {
        if (!IsEditing)
        {
            FullNameVisibility = false;
            IsEditing = true;
        }
    }

    [RelayCommand]
    public async Task SaveName()
    {
        // A validation failure returns before IsEditing is reset, so the field stays in edit mode
        // and the other Edit commands stay blocked until a valid save.
        if (!await IsValid(1))
            return;
        // Only the name save shows this loading overlay. It is disposed when the using block ends,
        // after the edit state has been reset.
        using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
        {
            // The old name is kept so that both user and the bound property can be rolled back.
            // user is changed before the call because UpdatePerson sends the whole object.
            var backUpValue = user.Name;
            user.Name = FullName;
            try
            {
                var service = new PersonService(appConfiguration);
                service.AddUserHeaders();
                await service.UpdatePerson(user);
                // Preferences are rewritten only after UpdatePerson completes without throwing, so
                // a failed update leaves the stored copy unchanged.
                Preferences.Set(GeneralStrings.User, JsonConvert.SerializeObject(user));
            }
            catch (ExceptionHelper ex)
            {
                // ExceptionHelper failures get the profile-not-updated message, and any other
                // exception gets the generic service error below. Both paths restore the old name.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.ProfileNotUpdated, AlertStrings.DisplayOkButton);
                user.Name = backUpValue;
                FullName = backUpValue;
            }
            catch (Exception ex)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                user.Name = backUpValue;
                FullName = backUpValue;
            }
            // Reached after either success or rollback, and ends edit mode for the name.
            FullNameVisibility = true;
            IsEditing = false;
        }
    }

    [RelayCommand]
    public void EditNameSocial()
    {
        if (!IsEditing)
        {
            SocialNameVisibility = false;
            IsEditing = true;
        }
    }

    /// <summary>
    /// Unlike the other saves, this one has no validator check. An empty entry is stored as null,
    /// which clears the social name on the user.
    /// </summary>
    [RelayCommand]
    public async Task SaveNameSocial()
    {
        var backUpValue = user.SocialName;
        user.SocialName = string.IsNullOrEmpty(SocialName) ? null : SocialName;
        try
        {
            var service = new PersonService(appConfiguration);
            service.AddUserHeaders();
            await service.UpdatePerson(user);
            Preferences.Set(GeneralStrings.User, JsonConvert.SerializeObject(user));
        }
        catch (ExceptionHelper ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.ProfileNotUpdated, AlertStrings.DisplayOkButton);
            user.SocialName = backUpValue;
            SocialName = backUpValue;
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            user.SocialName = backUpValue;
            SocialName = backUpValue;
        }
        SocialNameVisibility = true;
        IsEditing = false;
    }

    [RelayCommand]
    public void EditCEP()
    {
        if (!IsEditing)
        {
            CepVisibility = false;
            IsEditing = true;
        }
    }

    [RelayCommand]
    public async Task SaveCEP()
    {
        // Checks entry Id 2, which holds the result of the last read of CEP.
        if (!await IsValid(2))
            return;

        var backUpValue = user.ZipCode;
        user.ZipCode = CEP;
        try
        {
            var service = new PersonService(appConfiguration);
            service.AddUserHeaders();
            await service.UpdatePerson(user);
            Preferences.Set(GeneralStrings.User, JsonConvert.SerializeObject(user));
        }
        catch (ExceptionHelper ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.ProfileNotUpdated, AlertStrings.DisplayOkButton);
            user.ZipCode = backUpValue;
            CEP = backUpValue;
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            user.ZipCode = backUpValue;
            CEP = backUpValue;
        }
        CepVisibility = true;
        IsEditing = false;
    }

    [RelayCommand]
    public void EditTelefone()
    {
        if (!IsEditing)
        {
            PhoneNumberVisibility = false;
            IsEditing = true;
        }
    }

    [RelayCommand]
    public async Task SaveTelefone()
    {
        if (!await IsValid(3))
            return;
        // backUpValue is a copy, because the else branch edits the first entry in place; on
        // failure the restored list holds the old area code and number.
        var backUpValue = user.PhoneNumbers?.Select(p => new PhoneNumberModel() { Id = p.Id, AreaCode = p.AreaCode, PhoneNumber = p.PhoneNumber }).ToList();
        // With no stored phones, a new single-entry list is built; otherwise only the first entry
        // is overwritten and any later entries stay as they are. FormatHelper splits the entered
        // text into area code and number.
        if (user.PhoneNumbers == null || user.PhoneNumbers.Count() == 0)
        {
            user.PhoneNumbers = new List<PhoneNumberModel>()
            {
                new PhoneNumberModel()
                {
                    AreaCode = FormatHelper.GetAreaCode(PhoneNumber),
                    PhoneNumber = FormatHelper.GetPhoneNumber(PhoneNumber)
                }
            };
        }
        else
        {
            user.PhoneNumbers.FirstOrDefault()!.AreaCode = FormatHelper.GetAreaCode(PhoneNumber);
            user.PhoneNumbers.FirstOrDefault()!.PhoneNumber = FormatHelper.GetPhoneNumber(PhoneNumber);
        }
        try
        {
            var service = new PersonService(appConfiguration);
            service.AddUserHeaders();
            await service.UpdatePerson(user);
            Preferences.Set(GeneralStrings.User, JsonConvert.SerializeObject(user));
        }
        catch (ExceptionHelper ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.ProfileNotUpdated, AlertStrings.DisplayOkButton);
            user.PhoneNumbers = backUpValue;
            // Rebuilds the displayed text from the restored copy in the same way LoadData does, or
            // uses "" when there was no phone before.
            PhoneNumber = backUpValue != null && backUpValue.Count() > 0
                ? backUpValue.FirstOrDefault()!.AreaCode.ToString() + backUpValue.FirstOrDefault()!.PhoneNumber.ToString()
                : "";
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            user.PhoneNumbers = backUpValue;
            PhoneNumber = backUpValue != null && backUpValue.Count() > 0
                ? backUpValue.FirstOrDefault()!.AreaCode.ToString() + backUpValue.FirstOrDefault()!.PhoneNumber.ToString()
                : "";
        }
        PhoneNumberVisibility = true;
        IsEditing = false;
    }

    [RelayCommand]
    public void EditEmail()
    {
        if (!IsEditing)
        {
            EmailVisibility = false;
            IsEditing = true;
        }
    }

    [RelayCommand]
    public async Task SaveEmail()
    {
        if (!await IsValid(4))
        {
            return;
        }
        var backUpValue = user.Email;
        user.Email = Email;
        try
        {
            var service = new PersonService(appConfiguration);
            service.AddUserHeaders();
            await service.UpdatePerson(user);
            Preferences.Set(GeneralStrings.User, JsonConvert.SerializeObject(user));
        }
        catch (ExceptionHelper ex)
        {
            // Shows the ExceptionHelper's own ErrorMessage instead of the fixed
            // profile-not-updated text that the other saves use.
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.ErrorMessage, AlertStrings.DisplayOkButton);
            user.Email = backUpValue;
            Email = backUpValue;
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            user.Email = backUpValue;
            Email = backUpValue;
        }
        EmailVisibility = true;
        IsEditing = false;
    }

    /// <summary>
    /// Follows the same local-first sequence as InvalidUser but without the alert, using the user
    /// field from LoadData for the remote logout. Any exception is swallowed.
    /// </summary>
    [RelayCommand]
    public async Task Logout()
    {
        var service = new LoginService(appConfiguration);
        try
        {
            Preferences.Remove(PreferenceStrings.User);
            NavNavigationHelper.NewMainPage(new IntroductionPageView(new IntroductionViewModel(connectivity, configuration, navNavigation)));
            await service.Logout(user.IdUser);
            await service.LogoutGovBr();
        }
        catch (Exception ex)
        {
        }
    }

    #region functions
    /// <summary>
    /// Returns false and shows the first matching error when the entry with this Id is flagged
    /// invalid. An Id with no entry, such as 5, finds nothing and returns true. Because only the
    /// property getters write the flags, the result reflects the last read of that property.
    /// </summary>
    public async Task<bool> IsValid(int id)
    {
        var validated = Validator.Where(x => x.IsValid == false && x.Id == id).ToList();
        if (validated != null && validated.Count() > 0)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, validated.FirstOrDefault()!.ErrorMenssage, AlertStrings.DisplayOkButton);
            return false;
        }
        return true;
    }
    #endregion
}
