namespace CynoTo.Strings {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.ErrorStrings", typeof(ErrorStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informe um endereço com número.
        /// </summary>
        internal static string AddressWithoutNumber {
            get {
                return ResourceManager.GetString("AddressWithoutNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informe uma localização para solicitar o serviço.
        /// </summary>
        internal static string AskingUserToEnterALocation {
            get {
                return ResourceManager.GetString("AskingUserToEnterALocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Câmera não está disponível.
        /// </summary>
        internal static string CameraNotAvailable {
            get {
                return ResourceManager.GetString("CameraNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esse CPF já foi cadastrado.
        /// </summary>
        internal static string CpfAlreadyExists {
            get {
                return ResourceManager.GetString("CpfAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esse cpf ou e- email já foi cadastrado.
        /// </summary>
        internal static string CpfEmailAlreadyExists {
            get {
                return ResourceManager.GetString("CpfEmailAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Escolha uma data.
        /// </summary>
        internal static string DateRequired {
            get {
                return ResourceManager.GetString("DateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esse E-Mail já foi cadastrado.
        /// </summary>
        internal static string EmailAlreadyExists {
            get {
                return ResourceManager.GetString("EmailAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione um arquivo para prosseguir.
        /// </summary>
        internal static string FileNotSelected {
            get {
                return ResourceManager.GetString("FileNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Preencha todos os campos corretamente.
        /// </summary>
        internal static string FillAllFilds {
            get {
                return ResourceManager.GetString("FillAllFilds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Galeria não está disponível.
        /// </summary>
        internal static string GalleryNotAccessible {
            get {
                return ResourceManager.GetString("GalleryNotAccessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Serviço indisponivel, favor tentar mais tarde.
        /// </summary>
        internal static string GeneralServiceError {
            get {
                return ResourceManager.GetString("GeneralServiceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione uma imagem para continuar.
        /// </summary>
        internal static string ImageNotSelected {
            get {
                return ResourceManager.GetString("ImageNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Verifique sua conexão com a internet.
        /// </summary>
        internal static string InternetError {
            get {
                return ResourceManager.GetString("InternetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a CPF Inválido!.
        /// </summary>
        internal static string InvalidCPF {
            get {
                return ResourceManager.GetString("InvalidCPF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Serviço de localização indisponível.
        /// </summary>
        internal static string LocationError {
            get {
                return ResourceManager.GetString("LocationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Corrija sua localização para ser em {0}.
        /// </summary>
        internal static string LocationOutsideOfCity {
            get {
                return ResourceManager.GetString("LocationOutsideOfCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Email ou senha inválida.
        ///Por favor verifique os dados digitados.
        /// </summary>
        internal static string LoginFail {
            get {
                return ResourceManager.GetString("LoginFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro ao tentar validar seu e-mail e senha.
        /// </summary>
        internal static string LoginGeneralFail {
            get {
                return ResourceManager.GetString("LoginGeneralFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Site estadual.
        /// </summary>
        internal static string NumberSite {
            get {
                return ResourceManager.GetString("NumberSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro ao tentar gerar uma nova senha tente novamente mais tarde.
        /// </summary>
        internal static string PasswordRecoveryError {
            get {
                return ResourceManager.GetString("PasswordRecoveryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para solicitar um serviço mobile você precisa autorizar o uso no seu aparelho.
        /// </summary>
        internal static string PermissionsNotGranted {
            get {
                return ResourceManager.GetString("PermissionsNotGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro e não possível concluir a alteração.
        /// </summary>
        internal static string ProfileNotUpdated {
            get {
                return ResourceManager.GetString("ProfileNotUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, o aplicativo será reiniciado para prosseguir com a solicitação.
        /// </summary>
        internal static string RedirectMessage {
            get {
                return ResourceManager.GetString("RedirectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não é possível reiterar a ocorrência não existe ou está finalizada.
        /// </summary>
        internal static string ReiterateFail {
            get {
                return ResourceManager.GetString("ReiterateFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro e não foi possível localizar os detalhes da solicitação.
        /// </summary>
        internal static string RequestDetailError {
            get {
                return ResourceManager.GetString("RequestDetailError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Banco de dados indisponível.
        ///Tente novamente em instantes.
        /// </summary>
        internal static string RequestFail {
            get {
                return ResourceManager.GetString("RequestFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro e não foi possível logar.
        /// </summary>
        internal static string RequestLoginError {
            get {
                return ResourceManager.GetString("RequestLoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desculpe tivemos um erro e não foi possível salvar seus dados.
        ///Por favor, tente novamente mais tarde.
        /// </summary>
        internal static string RequestSaveError {
            get {
                return ResourceManager.GetString("RequestSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Responda todas as perguntas para prosseguir..
        /// </summary>
        internal static string SurveyValidation {
            get {
                return ResourceManager.GetString("SurveyValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível completar a solicitação por favor tente novamente.
        /// </summary>
        internal static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Site gov.
        /// </summary>
        internal static string UrlSite {
            get {
                return ResourceManager.GetString("UrlSite", resourceCulture);
            }
        }
    }
}
