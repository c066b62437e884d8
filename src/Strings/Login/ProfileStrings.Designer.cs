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
    internal class ProfileStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProfileStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Login.ProfileStrings", typeof(ProfileStrings).Assembly);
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
        
        internal static string ButtonEditarCEPAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonEditarCEPAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarCEPAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonEditarCEPAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarEmailAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonEditarEmailAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarEmailAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonEditarEmailAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarFullNameAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonEditarFullNameAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarFullNameAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonEditarFullNameAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarNameSocialAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonEditarNameSocialAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarNameSocialAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonEditarNameSocialAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarPhoneAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonEditarPhoneAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonEditarPhoneAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonEditarPhoneAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarCEPAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarCEPAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarCEPAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarCEPAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarEmailAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarEmailAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarEmailAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarEmailAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarFullNameAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarFullNameAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarFullNameAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarFullNameAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarNameSocialAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarNameSocialAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarNameSocialAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarNameSocialAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarPhoneAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarPhoneAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSalvarPhoneAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSalvarPhoneAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string EntryCEPStrings {
            get {
                return ResourceManager.GetString("EntryCEPStrings", resourceCulture);
            }
        }
        
        internal static string EntryCPFStrings {
            get {
                return ResourceManager.GetString("EntryCPFStrings", resourceCulture);
            }
        }
        
        internal static string EntryEmailStrings {
            get {
                return ResourceManager.GetString("EntryEmailStrings", resourceCulture);
            }
        }
        
        internal static string EntryFullNameStrings {
            get {
                return ResourceManager.GetString("EntryFullNameStrings", resourceCulture);
            }
        }
        
        internal static string EntryPhoneNumberStrings {
            get {
                return ResourceManager.GetString("EntryPhoneNumberStrings", resourceCulture);
            }
        }
        
        internal static string EntrySocialNameStrings {
            get {
                return ResourceManager.GetString("EntrySocialNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelCEPStrings {
            get {
                return ResourceManager.GetString("LabelCEPStrings", resourceCulture);
            }
        }
        
        internal static string LabelCPFStrings {
            get {
                return ResourceManager.GetString("LabelCPFStrings", resourceCulture);
            }
        }
        
        internal static string LabelEditStrings {
            get {
                return ResourceManager.GetString("LabelEditStrings", resourceCulture);
            }
        }
        
        internal static string LabelEmailStrings {
            get {
                return ResourceManager.GetString("LabelEmailStrings", resourceCulture);
            }
        }
        
        internal static string LabelFullNameStrings {
            get {
                return ResourceManager.GetString("LabelFullNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelLogout {
            get {
                return ResourceManager.GetString("LabelLogout", resourceCulture);
            }
        }
        
        internal static string LabelPhoneNumberStrings {
            get {
                return ResourceManager.GetString("LabelPhoneNumberStrings", resourceCulture);
            }
        }
        
        internal static string LabelSaveStrings {
            get {
                return ResourceManager.GetString("LabelSaveStrings", resourceCulture);
            }
        }
        
        internal static string LabelSocialNameStrings {
            get {
                return ResourceManager.GetString("LabelSocialNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelTitleStrings {
            get {
                return ResourceManager.GetString("LabelTitleStrings", resourceCulture);
            }
        }
    }
}
