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
    internal class LoginStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LoginStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Login.LoginStrings", typeof(LoginStrings).Assembly);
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
        
        internal static string ButtonGovStrings {
            get {
                return ResourceManager.GetString("ButtonGovStrings", resourceCulture);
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
        
        internal static string EntryCPFStrings {
            get {
                return ResourceManager.GetString("EntryCPFStrings", resourceCulture);
            }
        }
        
        internal static string EntryPasswordStrings {
            get {
                return ResourceManager.GetString("EntryPasswordStrings", resourceCulture);
            }
        }
        
        internal static string LabelPrivacityAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelPrivacityAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelPrivacityAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelPrivacityAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelPrivacityStrings {
            get {
                return ResourceManager.GetString("LabelPrivacityStrings", resourceCulture);
            }
        }
        
        internal static string LabelRecoveryPasswordAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelRecoveryPasswordAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelRecoveryPasswordAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelRecoveryPasswordAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelRecoveryPasswordStrings {
            get {
                return ResourceManager.GetString("LabelRecoveryPasswordStrings", resourceCulture);
            }
        }
        
        internal static string LabelThermsAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelThermsAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelThermsAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelThermsAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelThermsStrings {
            get {
                return ResourceManager.GetString("LabelThermsStrings", resourceCulture);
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
        
        internal static string LoginChooseAccount {
            get {
                return ResourceManager.GetString("LoginChooseAccount", resourceCulture);
            }
        }
        
        internal static string LoginDescriptionHTML {
            get {
                return ResourceManager.GetString("LoginDescriptionHTML", resourceCulture);
            }
        }
        
        internal static string LoginSingupHTML {
            get {
                return ResourceManager.GetString("LoginSingupHTML", resourceCulture);
            }
        }
        
        internal static string MoreAbout {
            get {
                return ResourceManager.GetString("MoreAbout", resourceCulture);
            }
        }
        
        internal static string OR {
            get {
                return ResourceManager.GetString("OR", resourceCulture);
            }
        }
        
        internal static string PortalButton {
            get {
                return ResourceManager.GetString("PortalButton", resourceCulture);
            }
        }
        
        internal static string PortalLogin {
            get {
                return ResourceManager.GetString("PortalLogin", resourceCulture);
            }
        }
    }
}
