using System.Web;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Parameters that a page passes to the main frame in its URL.
    /// </summary>
    public class AppUrlParameters
    {
        public string IdTab { get; set; }

        public string PgUrl { get; set; }

        /// <summary>
        /// The query string (without '?') holding IdTab and PgUrl, URL-encoded.
        /// </summary>
        public string GetUrlParamString()
        {
            return string.Format("IdTab={0}&PgUrl={1}", HttpUtility.UrlEncode(IdTab), HttpUtility.UrlEncode(PgUrl));
        }
    }
}
