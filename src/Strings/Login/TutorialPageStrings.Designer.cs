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
    internal class TutorialPageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TutorialPageStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Login.TutorialPageStrings", typeof(TutorialPageStrings).Assembly);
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
        
        internal static string ButtonInitialExplorer {
            get {
                return ResourceManager.GetString("ButtonInitialExplorer", resourceCulture);
            }
        }
        
        internal static string ButtonInitialExplorerAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonInitialExplorerAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonInitialExplorerAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonInitialExplorerAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSkipTutorialAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSkipTutorialAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSkipTutorialAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSkipTutorialAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string ButtonSkipTutorialStrings {
            get {
                return ResourceManager.GetString("ButtonSkipTutorialStrings", resourceCulture);
            }
        }
        
        internal static string LabelControlAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelControlAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        internal static string LabelControlAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelControlAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelImageCidadeAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelImageCidadeAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelImageLogoAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelImageLogoAcessibilityNameStrings", resourceCulture);
            }
        }
        
        internal static string LabelTipsHomeDetailStrings {
            get {
                return ResourceManager.GetString("LabelTipsHomeDetailStrings", resourceCulture);
            }
        }
        
        internal static string LabelTipsPrimaryDetailStrings {
            get {
                return ResourceManager.GetString("LabelTipsPrimaryDetailStrings", resourceCulture);
            }
        }
        
        internal static string LabelTipsSecondDetailStrings {
            get {
                return ResourceManager.GetString("LabelTipsSecondDetailStrings", resourceCulture);
            }
        }
        
        internal static string LabelTitleTutorialHomeStrings {
            get {
                return ResourceManager.GetString("LabelTitleTutorialHomeStrings", resourceCulture);
            }
        }
        
        internal static string LabelTitleTutorialPrimaryStrings {
            get {
                return ResourceManager.GetString("LabelTitleTutorialPrimaryStrings", resourceCulture);
            }
        }
        
        internal static string LabelTitleTutorialSencondStrings {
            get {
                return ResourceManager.GetString("LabelTitleTutorialSencondStrings", resourceCulture);
            }
        }
    }
}
