/*
 * Holds the strings from the BaseServicesEndpoints configuration section, one property per key,
 * filled in by ConfigurationModel.GetConfiguration.
 */
namespace CynoTo.Models.Configuration;

public class BaseServicesEndpoints
{
    /// <summary>
    /// Binding matches keys to property names without regard to case. A key missing from the
    /// section leaves its property null, and renaming a property needs the same rename of its key,
    /// including spellings such as AnnonymousDetails and MoreDescomnplica.
    /// </summary>
    public string RequestType { get; set; }
    public string RequestDynamicForm { get; set; }
    public string RequestBaseForm { get; set; }
    public string SearchAddressByLatLong { get; set; }
    public string ContentService { get; set; }
    public string SearchAddress { get; set; }
    public string MyRequestsList { get; set; }
    public string RequestDetails { get; set; }
    public string HistoricRequest { get; set; }
    public string RequestAttachments { get; set; }
    public string HistoricAttachments { get; set; }
    public string AnnonymousDetails { get; set; }
    public string RequestCancel { get; set; }
    public string RequestCancelReasons { get; set; }
    public string SaveRequest { get; set; }
    public string SaveFile { get; set; }
    public string Login { get; set; }
    public string SignUp { get; set; }
    public string PersonByEmail { get; set; }
    public string PersonByCpf { get; set; }
    public string UpdatePerson { get; set; }
    public string UpdateProfileImage { get; set; }
    public string PasswordRecovery { get; set; }
    public string ComplementRequest { get; set; }
    public string MorePolicy { get; set; }
    public string MoreDescomnplica { get; set; }
    public string MoreTermsOfService { get; set; }
    public string MoreQna { get; set; }
    public string MoreSquareChannels { get; set; }
    public string MoreOtherChannels { get; set; }
    public string MoreSurvey { get; set; }
    public string HistoricList { get; set; }
    public string AppLogout { get; set; }
    public string LoginGovBr { get; set; }
    public string LogoutGovBr { get; set; }
    public string LoginGovBrMobile { get; set; }
    public string AppLoginCallback { get; set; }
    public string AppLoginbackScheme { get; set; }
    public string ResolveConflictUser { get; set; }
    public string RequestDefaultToken { get; set; }
    
    public string AutoComplete { get; set; }

    public string AppConfiguration { get; set; }
    public string IntelligentOpening { get; set; }
    public string RequestData { get; set; }
    public string SaveProximityRequest { get; set; }
}
