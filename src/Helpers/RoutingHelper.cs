/*
 * Registers pages with Maui's Routing table under route names that match their class names.
 * Callers such as ShellNavigationHelper.GoTo can then pass the name as is.
 */
using CynoTo.View.Home;
using CynoTo.View.Login;
using CynoTo.View.More;
using CynoTo.View.Request;
using CynoTo.Views.Request;

namespace CynoTo.Helpers
{
    public class RoutingHelper
    {
        /// <summary>
        /// Must run before any GoToAsync uses these names, since Shell resolves them from this
        /// table, and the registrations apply to the whole application. Adding a page means adding
        /// a line here and using the same string at the call site.
        /// </summary>
        public static void SetRoutes()
        {
            // Route names are case-sensitive strings, so a call with a different spelling fails
            // when navigation runs, not at compile time.
            Routing.RegisterRoute("OthersChannelsView", typeof(OthersChannelsView));
            Routing.RegisterRoute("SquaresChannelsView", typeof(SquaresChannelsView));
            Routing.RegisterRoute("QnaView", typeof(QnaView));
            Routing.RegisterRoute("LoginPortalView", typeof(LoginPortalView));
            Routing.RegisterRoute("IntroductionPageView", typeof(IntroductionPageView));
            Routing.RegisterRoute("LoginGovBrPageView", typeof(LoginGovBrPageView));
            Routing.RegisterRoute("RecoverPasswordPageView", typeof(RecoverPasswordPageView));
            Routing.RegisterRoute("HomeRequestPageView", typeof(HomeRequestPageView));
            Routing.RegisterRoute("MoreHomePageView", typeof(MoreHomePageView));
            Routing.RegisterRoute("DescomplicaPageView", typeof(DescomplicaPageView));
            Routing.RegisterRoute("PolicyOfPrivacyPageView", typeof(PolicyOfPrivacyPageView));
            Routing.RegisterRoute("TermsOfUsePageView", typeof(TermsOfUsePageView));
            Routing.RegisterRoute("AboutAppPageView", typeof(AboutAppPageView));
            Routing.RegisterRoute("EvaluateAppPageView", typeof(EvaluateAppPageView));
            Routing.RegisterRoute("MyRequestView", typeof(MyRequestView));
            Routing.RegisterRoute("RequestDetails", typeof(RequestDetails));
            Routing.RegisterRoute("ProfileView", typeof(ProfileView));
            Routing.RegisterRoute("ComplementRequest", typeof(ComplementRequest));
            Routing.RegisterRoute("SuccessComplementRequest", typeof(SuccessComplementRequest));
            Routing.RegisterRoute("CancelRequest", typeof(CancelRequest));
            Routing.RegisterRoute("AnnexRequestPageView", typeof(AnnexRequestPageView));
            Routing.RegisterRoute("TutorialPageView", typeof(TutorialPageView));
            Routing.RegisterRoute("TopRequestView", typeof(TopRequestView));
            Routing.RegisterRoute("RequestMapView", typeof(RequestMapView));
            Routing.RegisterRoute("RequestBaseFormView", typeof(RequestBaseFormView));
            Routing.RegisterRoute("SaveRequestView", typeof(SaveRequestView));
            Routing.RegisterRoute("MultiRequestView", typeof(MultiRequestView));
            Routing.RegisterRoute("RequestDynamicFormView", typeof(RequestDynamicFormView));
            Routing.RegisterRoute("RequestContentView", typeof(RequestContentView));
            // Fully qualified, so the type comes from CynoTo.View.Requests, a namespace not
            // imported above.
            Routing.RegisterRoute("HistoricAnswerView", typeof(CynoTo.View.Requests.HistoricAnswerView));
            Routing.RegisterRoute("HistoricDetailsView", typeof(HistoricDetailsView));
        }
    }
}
