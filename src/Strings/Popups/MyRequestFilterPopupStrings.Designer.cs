namespace CynoTo.Strings.Popups {
    /// <summary>
    ///   A class of resources lookup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class MyRequestFilterPopupStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyRequestFilterPopupStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CynoTo.Strings.Popups.MyRequestFilterPopupStrings", typeof(MyRequestFilterPopupStrings).Assembly);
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
        internal static string ButtonFilterAcessibilityHelp {
            get {
                return ResourceManager.GetString("ButtonFilterAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ButtonFilterAcessibilityName {
            get {
                return ResourceManager.GetString("ButtonFilterAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CancelledStatusRadio {
            get {
                return ResourceManager.GetString("CancelledStatusRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ClosedStatusRadio {
            get {
                return ResourceManager.GetString("ClosedStatusRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CloseModalAcessibilityHelp {
            get {
                return ResourceManager.GetString("CloseModalAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CloseModalAcessibilityName {
            get {
                return ResourceManager.GetString("CloseModalAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string DateSection {
            get {
                return ResourceManager.GetString("DateSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string FilterButton {
            get {
                return ResourceManager.GetString("FilterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string FilterByDate {
            get {
                return ResourceManager.GetString("FilterByDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string FilterByDateAndStatus {
            get {
                return ResourceManager.GetString("FilterByDateAndStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string FilterByStatus {
            get {
                return ResourceManager.GetString("FilterByStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string FilterOptions {
            get {
                return ResourceManager.GetString("FilterOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string InAnalysisStatusRadio {
            get {
                return ResourceManager.GetString("InAnalysisStatusRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MonthPickerTitle {
            get {
                return ResourceManager.GetString("MonthPickerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OpenStatusRadio {
            get {
                return ResourceManager.GetString("OpenStatusRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ProtocolEntry {
            get {
                return ResourceManager.GetString("ProtocolEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string ProtocolNumberSection {
            get {
                return ResourceManager.GetString("ProtocolNumberSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioAceitarAcessibilityHelp {
            get {
                return ResourceManager.GetString("RadioAceitarAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioAceitarAcessibilityName {
            get {
                return ResourceManager.GetString("RadioAceitarAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioAndamentoAcessibilityHelp {
            get {
                return ResourceManager.GetString("RadioAndamentoAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioAndamentoAcessibilityName {
            get {
                return ResourceManager.GetString("RadioAndamentoAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioCanceladaAcessibilityHelp {
            get {
                return ResourceManager.GetString("RadioCanceladaAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioCanceladaAcessibilityName {
            get {
                return ResourceManager.GetString("RadioCanceladaAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioFinalizadaAcessibilityHelp {
            get {
                return ResourceManager.GetString("RadioFinalizadaAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RadioFinalizadaAcessibilityName {
            get {
                return ResourceManager.GetString("RadioFinalizadaAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SelectAnoAcessibilityHelp {
            get {
                return ResourceManager.GetString("SelectAnoAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SelectAnoAcessibilityName {
            get {
                return ResourceManager.GetString("SelectAnoAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SelectMesAcessibilityHelp {
            get {
                return ResourceManager.GetString("SelectMesAcessibilityHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SelectMesAcessibilityName {
            get {
                return ResourceManager.GetString("SelectMesAcessibilityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StatusSection {
            get {
                return ResourceManager.GetString("StatusSection", resourceCulture);
            }
        }

        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string YearPickerTitle {
            get {
                return ResourceManager.GetString("YearPickerTitle", resourceCulture);
            }
        }
    }
}
