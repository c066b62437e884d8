namespace CynoTo.Strings.Request {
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
    internal class ComplementRequestStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ComplementRequestStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Request.ComplementRequestStrings", typeof(ComplementRequestStrings).Assembly);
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
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Envia o complemento da solicitação.
        /// </summary>
        internal static string ButtonComplementAcessibilityHelp {
            get {
                return ResourceManager.GetString("ButtonComplementAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Complementar.
        /// </summary>
        internal static string ButtonComplementAcessibilityName {
            get {
                return ResourceManager.GetString("ButtonComplementAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Complementar.
        /// </summary>
        internal static string Complement {
            get {
                return ResourceManager.GetString("Complement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Descrição.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adiciona a quinta imagem.
        /// </summary>
        internal static string ImageFiveAcessibilityHelp {
            get {
                return ResourceManager.GetString("ImageFiveAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem 5.
        /// </summary>
        internal static string ImageFiveAcessibilityName {
            get {
                return ResourceManager.GetString("ImageFiveAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adiciona a quarta imagem.
        /// </summary>
        internal static string ImageFourAcessibilityHelp {
            get {
                return ResourceManager.GetString("ImageFourAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem 4.
        /// </summary>
        internal static string ImageFourAcessibilityName {
            get {
                return ResourceManager.GetString("ImageFourAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adiciona a primeira imagem.
        /// </summary>
        internal static string ImageOneAcessibilityHelp {
            get {
                return ResourceManager.GetString("ImageOneAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem 1.
        /// </summary>
        internal static string ImageOneAcessibilityName {
            get {
                return ResourceManager.GetString("ImageOneAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adiciona a terceira imagem.
        /// </summary>
        internal static string ImageThreeAcessibilityHelp {
            get {
                return ResourceManager.GetString("ImageThreeAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem 3.
        /// </summary>
        internal static string ImageThreeAcessibilityName {
            get {
                return ResourceManager.GetString("ImageThreeAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adiciona a segunda imagem.
        /// </summary>
        internal static string ImageTwoAcessibilityHelp {
            get {
                return ResourceManager.GetString("ImageTwoAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem 2.
        /// </summary>
        internal static string ImageTwoAcessibilityName {
            get {
                return ResourceManager.GetString("ImageTwoAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adicione mais imagens.
        /// </summary>
        internal static string InsertMoreImages {
            get {
                return ResourceManager.GetString("InsertMoreImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aberta em: .
        /// </summary>
        internal static string OpenedIn {
            get {
                return ResourceManager.GetString("OpenedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Protocolo: .
        /// </summary>
        internal static string Protocol {
            get {
                return ResourceManager.GetString("Protocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Status: .
        /// </summary>
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
    }
}
