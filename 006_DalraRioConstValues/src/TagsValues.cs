/*
 * HTML fragments for mail bodies and links. The {n} placeholders are filled by string.Format,
 * which does not HTML-encode the values it inserts.
 */
namespace DalraRio.ConstValues
{
    public class TagsValues
    {
        /// <summary>
        /// The CSS braces here would make string.Format throw FormatException, so this can only be
        /// concatenated, not used as a format string; body content goes between it and sBodyMail2.
        /// </summary>
        public const string sBodyMail1 = "<style type='text/css'>\r\n.myTable { border-collapse:collapse; }\r\n.myTable td { text-align:right; }\r\n.myTable td.centered { text-align:center; }\r\n.myTable td.left { text-align:left; }\r\n.myTable th { text-align:center;background-color:#1d57af;color:white; }\r\n.myTable td, .myTable th { padding:5px;border:1px solid black; }\r\n</style>\r\n<html><body>";
        public const string sBodyMail2 = "</body></html>";
        public const string sHrefHtmlLink = "<a href='{0}' target='_blank'>{1}</a>";
        public const string sHrefHtmlClick = "<a href='{0}' target='_blank'>clic aqu&iacute;</a>";
        /// <summary>
        /// {0} is followed directly by &amp;GuidComprob=, so it must already carry a query string
        /// for the result to form a single URL.
        /// </summary>
        public const string sHrefHtmlReport = "<a href='{0}&GuidComprob={1}&NroComprob={2}&Request=false' target='_blank'>Reportar</a>";
        public const string sHrefHtmlRequest = "<a href='{0}&GuidComprob={1}&Request=true' target='_blank'>Solicitar</a>";
        public const string sHrefHtmlDownload = "<a href='{0}' target='_blank'>Imagen</a>";
        public const string sImgHtml = "<img src='{0}' />";
    }
}
