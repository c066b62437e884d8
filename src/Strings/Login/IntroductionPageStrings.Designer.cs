namespace CynoTo.Strings.Login {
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
    internal class IntroductionPageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IntroductionPageStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Login.IntroductionPageStrings", typeof(IntroductionPageStrings).Assembly);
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
        
        internal static string ButtonSendAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSendAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSendAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSendAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSendStrings {
            get {
                return ResourceManager.GetString("ButtonSendStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSignupAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSignupAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSignupAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSignupAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSignupStrings {
            get {
                return ResourceManager.GetString("ButtonSignupStrings", resourceCulture);
            }
        }
        
        internal static string HighTemps {
            get {
                return ResourceManager.GetString("HighTemps", resourceCulture);
            }
        }
        
        internal static string LabelImageFooterAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelImageFooterAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelImageFooterAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelImageFooterAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelImageLogoAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelImageLogoAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelImageLogoAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelImageLogoAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelLoginTipsStrings {
            get {
                return ResourceManager.GetString("LabelLoginTipsStrings", resourceCulture);
            }
        }
        
        internal static string LabelTempButtonStrings {
            get {
                return ResourceManager.GetString("LabelTempButtonStrings", resourceCulture);
            }
        }
        
        internal static string LabelTipsStrings {
            get {
                return ResourceManager.GetString("LabelTipsStrings", resourceCulture);
            }
        }
        
        internal static string LabelTitleStrings {
            get {
                return ResourceManager.GetString("LabelTitleStrings", resourceCulture);
            }
        }
        
        internal static string LowTemps {
            get {
                return ResourceManager.GetString("LowTemps", resourceCulture);
            }
        }
        
        internal static string RegisterWithGov {
            get {
                return ResourceManager.GetString("RegisterWithGov", resourceCulture);
            }
        }
    }
}
