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
    internal class AlertStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AlertStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.AlertStrings", typeof(AlertStrings).Assembly);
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
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Acessando ao cadastro.
        /// </summary>
        internal static string AccessConfig {
            get {
                return ResourceManager.GetString("AccessConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Localização atual não confere com seu endereço.
        /// </summary>
        internal static string AddressError {
            get {
                return ResourceManager.GetString("AddressError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para solicitar um serviço mobile por foto você precisa autorizar o uso da câmera.
        /// </summary>
        internal static string AskingCameraPermission {
            get {
                return ResourceManager.GetString("AskingCameraPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para solicitar o serviço da cidade mobile o celular tem que estar com a localização ativa. Por favor, ativar a localização para o aplicativo.
        /// </summary>
        internal static string AskingLocationActivation {
            get {
                return ResourceManager.GetString("AskingLocationActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para solicitar o serviço da cidade mobile o cidadão tem que estar com o Gps ligado.  Por favor, ativar as permissões para o aplicativo.
        /// </summary>
        internal static string AskingLocationPermission {
            get {
                return ResourceManager.GetString("AskingLocationPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para receber avisos sobre as suas solicitações você precisa autorizar as notificações.
        /// </summary>
        internal static string AskingNotificationPermission {
            get {
                return ResourceManager.GetString("AskingNotificationPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para solicitar um serviço mobile você precisa autorizar o uso da galeria.
        /// </summary>
        internal static string AskingStoragePermission {
            get {
                return ResourceManager.GetString("AskingStoragePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        internal static string CancelAction {
            get {
                return ResourceManager.GetString("CancelAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Entrar.
        /// </summary>
        internal static string DisplayEnterButton {
            get {
                return ResourceManager.GetString("DisplayEnterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        internal static string DisplayNoButton {
            get {
                return ResourceManager.GetString("DisplayNoButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ok.
        /// </summary>
        internal static string DisplayOkButton {
            get {
                return ResourceManager.GetString("DisplayOkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Recuperar senha.
        /// </summary>
        internal static string DisplayPasswordButton {
            get {
                return ResourceManager.GetString("DisplayPasswordButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para o serviço da cidade mobile o celular tem que ter acesso ao número do celular.
        ///Por favor, ativar as permissões para o aplicativo.
        /// </summary>
        internal static string DisplayPhonePermission {
            get {
                return ResourceManager.GetString("DisplayPhonePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sim.
        /// </summary>
        internal static string DisplayYesButton {
            get {
                return ResourceManager.GetString("DisplayYesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem deve ser menor que 10MB.
        /// </summary>
        internal static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem não possui um tipo de dado correto.
        /// </summary>
        internal static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção.
        /// </summary>
        internal static string GeneralAttentionTitle {
            get {
                return ResourceManager.GetString("GeneralAttentionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro.
        /// </summary>
        internal static string GeneralErrorTitle {
            get {
                return ResourceManager.GetString("GeneralErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O CPF fornecido é inválido ou está em uso.
        /// </summary>
        internal static string InvalidCPF {
            get {
                return ResourceManager.GetString("InvalidCPF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falta o número, por favor, corrija o endereço.
        /// </summary>
        internal static string NoNumberAddress {
            get {
                return ResourceManager.GetString("NoNumberAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enviamos sua nova senha para o seu email.
        /// </summary>
        internal static string PasswordRecoveryOk {
            get {
                return ResourceManager.GetString("PasswordRecoveryOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, autorizar o uso da câmera e localização para ter acesso ao serviço.
        /// </summary>
        internal static string PermissionRefused {
            get {
                return ResourceManager.GetString("PermissionRefused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Obrigado por responder nossa pesquisa!.
        /// </summary>
        internal static string SurveySucess {
            get {
                return ResourceManager.GetString("SurveySucess", resourceCulture);
            }
        }
    }
}
