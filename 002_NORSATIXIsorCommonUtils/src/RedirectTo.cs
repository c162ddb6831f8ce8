using System.Web;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Class for app redirecting.
    /// </summary>
    public class RedirectTo
    {
        /// <summary>
        /// Redirects to quoted partner denied access html page.
        /// </summary>
        public static void QuotedPartnerDeniedAccess(string mainFramePgUrl)
        {
            AppUrlParameters aup = new AppUrlParameters();
            // Carries the current request's IdTab so the target page stays in the same tab.
            aup.IdTab = HttpContext.Current.Request["IdTab"];
            aup.PgUrl = "Essk/QuotedPartnerDeniedAccess.ascx";
            // Passing true ends the response by throwing ThreadAbortException, so code after this
            // call never runs.
            HttpContext.Current.Response.Redirect(mainFramePgUrl + '?' + aup.GetUrlParamString(), true);
        }

        /// <summary>
        /// Redirects to valuation workout denied access page.
        /// </summary>
        public static void ValuationWorkoutAccessDenied(string mainFramePgUrl)
        {
            AppUrlParameters aup = new AppUrlParameters();
            aup.IdTab = HttpContext.Current.Request["IdTab"];
            aup.PgUrl = "Ess/ValuationWorkoutAccessDenied.ascx";
            HttpContext.Current.Response.Redirect(mainFramePgUrl + '?' + aup.GetUrlParamString(), true);
        }
    }
}
