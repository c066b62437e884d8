/*
 * Drives a three-slide tutorial carousel and toggles two visibility flags as the view changes
 * Position. Slides 0 and 1 show the page control and button; the last slide shows the explorer
 * button instead. Both commands store the tutorial flag in Preferences and then open
 * IntroductionPageView through navNavigation.NewMainPageAsync. The constructor creates Itens
 * before init because CreateList adds to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;
using Microsoft.Maui.Networking;
using CommunityToolkit.Mvvm.Input;
using System.ComponentModel;
using CynoTo.View.Login;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using CynoTo.Helpers;

namespace CynoTo.ViewModels.Login;

public class TutorialViewModel : BaseViewModel, INotifyPropertyChanged
{
    private int _position;
    private bool getVisiblePageControlAndButton;

    private bool initialExplorer;


    /// <summary>
    /// The class lists INotifyPropertyChanged again, so subscribers through that interface, such as
    /// bindings, attach to this event. That is the event this class's SetProperty raises.
    /// </summary>
    public new event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    /// <summary>
    /// Returns false and raises nothing when the new value equals the stored one.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
            return false;

        storage = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    public ObservableCollection<CarouselItemModel> Itens { get; }
    public int Position
    {
        get => _position;
        // Each assignment re-evaluates the visibility flags against the new position.
        set { SetProperty(ref _position, value); verifyVisible(); }
    }

    public bool GetVisiblePageControlAndButton
    {
        get { return getVisiblePageControlAndButton; }
        set { this.SetProperty(ref getVisiblePageControlAndButton, value); }
    }

    public bool InitialExplorer
    {
        get { return initialExplorer; }
        set { this.SetProperty(ref initialExplorer, value); }
    }

    public Command SkipTutorialComand { get; set; }
    public Command InitialExplorerComand { get; set; }


    private ImageSource imgTitle;
    public ImageSource ImgTitle
    {
        get { return imgTitle; }
        set { SetProperty(ref imgTitle, value); }
    }
    #region Contructor

    public TutorialViewModel(IConnectivity connectivity, IConfiguration configuration, Helpers.INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
    {
        Itens = new ObservableCollection<CarouselItemModel>();
        init();
    }

    #endregion

    /// <summary>
    /// Nothing in this class changes this, so verifyVisible always passes true or false directly
    /// from it.
    /// </summary>
    private bool isVisible = true;

    void init()
    {
        setImageTitle();
        CreateList();
        initialVisible();
        NavigationToPage();
    }

    void initialVisible()
    {
        verifyVisible();
    }

    void verifyVisible()
    {
        // With isVisible true, position 0 or 1 calls setVisible(false), so InitialExplorer is
        // false and the page control shows. Position 2 calls setVisible(true), which shows the
        // explorer button and hides the control.
        if (_position > 1)
            setVisible(isVisible);
        else
            setVisible(!isVisible);

    }

    void setVisible(bool visible)
    {
        // The two flags are always set as opposites of each other.
        InitialExplorer = visible;
        GetVisiblePageControlAndButton = !visible;
    }

    void setImageTitle()
    {
        ImgTitle = ImageHelper.GetImageSourceFromFile("Logo156");
    }


    void NavigationToPage()
    {
        // Both commands run the same NavigateSkip, so skipping early and finishing the last slide
        // end the same way.
        SkipTutorialComand = new Command(async () => await NavigateSkip());

        InitialExplorerComand = new Command(async () => await NavigateSkip());
    }

    async Task NavigateSkip()
    {
        // The flag is stored as the string "true" under PreferenceStrings.Tutorial before
        // navigation starts.
        Preferences.Set(CynoTo.Strings.PreferenceStrings.Tutorial, "true");


        await navNavigation.NewMainPageAsync<IntroductionPageView>();
    }

    void CreateList()
    {

        // The order of the Add calls sets the carousel positions 0 to 2, and the threshold in
        // verifyVisible depends on that order.
        CarouselItemModel itemHome = new CarouselItemModel
        {
            Titulo = Strings.Login.TutorialPageStrings.LabelTitleTutorialHomeStrings,
            Detalhe = Strings.Login.TutorialPageStrings.LabelTipsHomeDetailStrings,
            Imagem = ImageHelper.GetImageSourceFromFile("city_home")
        };
        Itens.Add(itemHome);

        var item = new CarouselItemModel
        {
            Titulo = Strings.Login.TutorialPageStrings.LabelTitleTutorialPrimaryStrings,
            Detalhe = Strings.Login.TutorialPageStrings.LabelTipsPrimaryDetailStrings,
            Imagem = ImageHelper.GetImageSourceFromFile("city_homeprimary")
        };
        Itens.Add(item);

        item = new CarouselItemModel
        {
            Titulo = Strings.Login.TutorialPageStrings.LabelTitleTutorialSencondStrings,
            Detalhe = Strings.Login.TutorialPageStrings.LabelTipsSecondDetailStrings,
            Imagem = ImageHelper.GetImageSourceFromFile("city_homesecond")
        };
        Itens.Add(item);
    }

    public class CarouselItemModel
    {
        /// <summary>
        /// Titulo and Detalhe are typed object but hold the tutorial strings set in CreateList.
        /// </summary>
        public object Titulo { get; set; }
        public object Detalhe { get; set; }
        public ImageSource Imagem { get; set; }
    }


}
