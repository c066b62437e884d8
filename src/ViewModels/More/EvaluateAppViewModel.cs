/*
 * Backs the app rating survey screen. It holds four star ratings written straight into a
 * SurveyModel, a Yes, No or Partial answer, and a save step that checks the model and sends it
 * through MoreService. The rating properties keep their values in Model, so Model must exist
 * before any rating is read or written; the constructor creates it. OpenEntryToDescribe turns the
 * chosen answer into a code in Model.found and decides whether a free-text description is asked
 * for. SaveSurvey then relies on that code when it checks the description.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Controls.UserDialogs.Maui;
using CynoTo.Enum;
using CynoTo.Helpers;
using CynoTo.Models.More;
using CynoTo.Models.User;
using CynoTo.Services.More;
using CynoTo.Strings;
using CynoTo.Strings.More;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace CynoTo.ViewModels.More
{
    public partial class EvaluateAppViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields for the rating properties. They mirror Model's values so SetProperty has
        /// something to compare and notify against, while Model holds the value that is actually
        /// saved.
        /// </summary>
        private int information, navigation, visual, generalRating;
        private bool isToBeRead, isNotToBeRead;
        private string textToBeTold;
        private SurveyModel model;
        private ImageSource imgApple, imageStarFail, imageStar;
        [ObservableProperty]
        public bool yes;
        /// <summary>
        /// No starts as the selected answer, so running OpenEntryToDescribe before any change
        /// records code "2".
        /// </summary>
        [ObservableProperty]
        public bool no = true;
        [ObservableProperty]
        public bool partial;
        private bool willDescribe;
        private string helpDescribe;

        #region Propriedades Data Binding
        public int Information
        {
            // Refreshes the backing field from Model on every read, so the view sees whatever
            // Model holds, including values written to Model directly.
            get
            {
                information = Model.information;
                return information;
            }
            set
            {
                // Writes to Model first. SetProperty then raises a change notification only when
                // value differs from the last backing value read or written.
                Model.information = value;
                TalkStar(value);
                SetProperty(ref information, value);
            }
        }
        public int Navigation
        {
            get
            {
                navigation = Model.navigation;
                return navigation;
            }
            set
            {
                Model.navigation = value;
                TalkStar(value);
                SetProperty(ref navigation, value);
            }
        }
        public int Visual
        {
            get
            {
                visual = Model.visual;
                return visual;
            }
            set
            {
                Model.visual = value;
                TalkStar(value);
                SetProperty(ref visual, value);
            }
        }
        public int GeneralRating
        {
            get
            {
                generalRating = Model.generalRating;
                return generalRating;
            }
            set
            {
                Model.generalRating = value;
                TalkStar(value);
                SetProperty(ref generalRating, value);
            }
        }

        public bool IsToBeRead
        {
            get
            {
                return isToBeRead;
            }
            set
            {
                SetProperty(ref isToBeRead, value);
            }
        }

        public bool IsNotToBeRead
        {

            get
            {
                return isNotToBeRead;
            }
            set
            {
                SetProperty(ref isNotToBeRead, value);
            }
        }

        public string TextToBeTold
        {
            get
            {
                return textToBeTold;
            }
            set
            {
                SetProperty(ref textToBeTold, value);
            }
        }
        public SurveyModel Model
        {
            get
            {
                return model;
            }
            set
            {
                SetProperty(ref model, value);
            }
        }
        public ImageSource ImgApple
        {
            get
            {
                return imgApple;
            }
            set
            {
                SetProperty(ref imgApple, value);
            }
        }
        public ImageSource ImageStarFail
        {
            get
            {
                return imageStarFail;
            }
            set
            {
                SetProperty(ref imageStarFail, value);
            }
        }
        public ImageSource ImageStar
        {
            get
            {
                return imageStar;
            }
            set
            {
                SetProperty(ref imageStar, value);
            }
        }
        public bool WillDescribe
        {
            get
            {
                return willDescribe;
            }
            set
            {
                SetProperty(ref willDescribe, value);
            }
        }
        public string HelpDescribe
        {
            get
            {
                return helpDescribe;
            }
            set
            {
                SetProperty(ref helpDescribe, value);
            }
        }
        public Command SaveCommand { get; set; }
        public Command OpenEntryCommand { get; set; }
        #endregion

        public EvaluateAppViewModel(IConnectivity connectivity,IConfiguration configuration) : base(connectivity,configuration)
        {
            ImageStarFail = ResourceHelper.GetImageSource("estrelaFull");
            ImageStar = ResourceHelper.GetImageSource("estrelaEmp");
            IsToBeReadable();
            TextToBeTold = "";
            HelpDescribe = "";

            // Both commands are built before Model is created, but neither runs until the view
            // invokes it, and by then Model exists.
            SaveCommand = new Command(async () => await SaveSurvey());
            OpenEntryCommand = new Command(async () => OpenEntryToDescribe());
            Model = new SurveyModel();
            // Closes the loading indicator that MoreHomeViewModel opens before navigating to this
            // page.
            UserDialogs.Instance.HideHud();
        }

        private void IsToBeReadable()
        {
            // Exactly one of the two flags is true: IsToBeRead on Android and IsNotToBeRead on
            // every other platform.
            IsToBeRead = Device.RuntimePlatform.Equals("Android");
            IsNotToBeRead = !IsToBeRead;
        }

        private void TalkStar(int star)
        {
        }
        /// <summary>
        /// Checks Yes, No and Partial in that order, and the first true option wins. If none is
        /// true, WillDescribe, HelpDescribe and Model.found keep their previous values. Only
        /// Partial opens the description entry, clears the help text and stores code "3". Yes and
        /// No store "1" and "2" and show a fixed help text instead.
        /// </summary>
        private void OpenEntryToDescribe()
        {
            if (Yes)
            {
                WillDescribe = false;
                HelpDescribe = "Prrenchimento não disponivel para a opção selecionada";
                Model.found = "1";
            }
            else if (No)
            {
                WillDescribe = false;
                HelpDescribe = "Prrenchimento não disponivel para a opção selecionada";
                Model.found = "2";
            }
            else if (Partial)
            {
                WillDescribe = true;
                HelpDescribe = "";
                Model.found = "3";
            }

            // The prompt appears only while the description entry is open. Switching from Partial
            // back to Yes, for example, clears it.
            TextToBeTold =  WillDescribe ? EvaluateAppPageStrings.WhatIsMissing : string.Empty;
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing the same validation
        /// message each time. Every rating must be non-zero, a found code must be set, and code "3"
        /// also needs a description. A rating of 0 counts as not rated, so a rating left untouched
        /// blocks saving.
        /// </summary>
        public async Task SaveSurvey()
        {
            var service = new MoreService(appConfiguration);

            if (Model.information == 0)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            if (Model.navigation == 0)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            if (Model.visual == 0)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            if (Model.generalRating == 0)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            if (string.IsNullOrEmpty(Model.found))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            // A description is required only for the Partial answer; for Yes or No an empty
            // description passes.
            if (Model.found.Equals("3") && string.IsNullOrEmpty(Model.description))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.SurveyValidation, AlertStrings.DisplayOkButton);
                return;
            }

            // Reads the signed-in user from the "User" preference; with none stored, the survey is
            // sent with user id 0.
            var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));

            Model.idUser = user?.IdUser ?? 0;
            // Stores the platform name in lower case, so "Android" becomes "android".
            Model.platform = Device.RuntimePlatform.ToLower();
            // Set only after validation passes, so a failed check never toggles the busy state.
            IsBusy = true;

            try
            {
                await service.SaveSurvey(Model);
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, AlertStrings.SurveySucess, AlertStrings.DisplayOkButton);
                
                // Navigating back happens only on success; both catch branches leave the user on
                // the page.
                await ShellNavigationHelper.GoBack();
                
            }
            catch (ExceptionHelper ex)
            {
                // A refusal from the server shows the message it sent.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.ErrorMessage, AlertStrings.DisplayOkButton);
            }
            catch (Exception ex)
            {
                // Any other failure shows the exception message as is and keeps the page open with
                // its entered values.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            }

            finally
            {
                // Cleared after both success and failure, so the busy state is reset after every
                // save attempt that passed validation.
                IsBusy = false;
                
            }
        }
    }

}
