namespace CynoTo.Strings.Home {
    /// <summary>
    ///   Uma classe de recurso fortemente tipada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, modifique o arquivo .ResX e execute ResGen
    // novamente com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HomeRequestPageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HomeRequestPageStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Home.HomeRequestPageStrings", typeof(HomeRequestPageStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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
        
        internal static string AllServices {
            get {
                return ResourceManager.GetString("AllServices", resourceCulture);
            }
        }
        
        internal static string Evening {
            get {
                return ResourceManager.GetString("Evening", resourceCulture);
            }
        }
        
        internal static string LabelNameStrings {
            get {
                return ResourceManager.GetString("LabelNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelTipsStrings {
            get {
                return ResourceManager.GetString("LabelTipsStrings", resourceCulture);
            }
        }
        
        internal static string locoLocaleCode {
            get {
                return ResourceManager.GetString("locoLocaleCode", resourceCulture);
            }
        }
        
        internal static string locoLocaleName {
            get {
                return ResourceManager.GetString("locoLocaleName", resourceCulture);
            }
        }
        
        internal static string MoreButton {
            get {
                return ResourceManager.GetString("MoreButton", resourceCulture);
            }
        }
        
        internal static string MoreButtonAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("MoreButtonAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string Morning {
            get {
                return ResourceManager.GetString("Morning", resourceCulture);
            }
        }
        
        internal static string MyRequestsButton {
            get {
                return ResourceManager.GetString("MyRequestsButton", resourceCulture);
            }
        }
        
        internal static string MyRequestsButtonAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("MyRequestsButtonAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string MyRequestsButtonAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("MyRequestsButtonAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string NewRequestButton {
            get {
                return ResourceManager.GetString("NewRequestButton", resourceCulture);
            }
        }
        
        internal static string NewRequestButtonAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("NewRequestButtonAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string NewRequestButtonAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("NewRequestButtonAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string Night {
            get {
                return ResourceManager.GetString("Night", resourceCulture);
            }
        }
        
        internal static string o_text {
            get {
                return ResourceManager.GetString("o-text", resourceCulture);
            }
        }
        
        internal static string ProfileButton {
            get {
                return ResourceManager.GetString("ProfileButton", resourceCulture);
            }
        }
        
        internal static string ProfileButtonAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ProfileButtonAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ProfileButtonAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ProfileButtonAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string TempRequestButton {
            get {
                return ResourceManager.GetString("TempRequestButton", resourceCulture);
            }
        }
    }
}
