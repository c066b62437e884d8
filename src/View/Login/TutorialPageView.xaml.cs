using CynoTo.ViewModels.Login;

namespace CynoTo.View.Login
{
    public partial class TutorialPageView : ContentPage
    {
        /* Métodos da Classe TutorialPageView -- público
         * NOME DO MÉTODO            PARÂMETROS       RETORNO      DESCRIÇÃO
         * TutorialPageView         TutorialViewModel void         Construtor da classe
         */

        public TutorialViewModel viewModel;

        #region TutorialPageView - Construtor

        /// <summary>
        /// Construtor da página de tutorial
        /// </summary>
        /// <param name="vm">ViewModel de tutorial</param>
        public TutorialPageView(TutorialViewModel vm)
        {
            this.InitializeComponent();
            this.BindingContext = this.viewModel = vm;
        }

        #endregion
    }
}
