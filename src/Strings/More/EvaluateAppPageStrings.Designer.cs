namespace CynoTo.Strings.More {
    /// <summary>
    ///   A class of resources lookup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class EvaluateAppPageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EvaluateAppPageStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.More.EvaluateAppPageStrings", typeof(EvaluateAppPageStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the culture used for all resource lookups by this class.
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
        ///   Looks up a localized string.
        /// </summary>
        internal static string ButtonSaveAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("ButtonSaveAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ButtonSaveAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("ButtonSaveAcessibilityNameStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ButtonSaveStrings {
            get {
                return ResourceManager.GetString("ButtonSaveStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelAppGeneralStrings {
            get {
                return ResourceManager.GetString("LabelAppGeneralStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelAppStrings {
            get {
                return ResourceManager.GetString("LabelAppStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelEvaluateTooStrings {
            get {
                return ResourceManager.GetString("LabelEvaluateTooStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelInformationStrings {
            get {
                return ResourceManager.GetString("LabelInformationStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelNavigationStrings {
            get {
                return ResourceManager.GetString("LabelNavigationStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarFourAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelStarFourAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarFourAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelStarFourAcessibilityNameStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarOneAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelStarOneAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarOneAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelStarOneAcessibilityNameStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarThreeAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelStarThreeAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarThreeAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelStarThreeAcessibilityNameStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarTwoAcessibilityHelpStrings {
            get {
                return ResourceManager.GetString("LabelStarTwoAcessibilityHelpStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelStarTwoAcessibilityNameStrings {
            get {
                return ResourceManager.GetString("LabelStarTwoAcessibilityNameStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelTitleStrings {
            get {
                return ResourceManager.GetString("LabelTitleStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LabelVisualStrings {
            get {
                return ResourceManager.GetString("LabelVisualStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string NoAnswer {
            get {
                return ResourceManager.GetString("NoAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PartiallyAnswer {
            get {
                return ResourceManager.GetString("PartiallyAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string WhatIsMissing {
            get {
                return ResourceManager.GetString("WhatIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string YesAnswer {
            get {
                return ResourceManager.GetString("YesAnswer", resourceCulture);
            }
        }
    }
}
