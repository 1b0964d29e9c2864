/*
 * Wraps a script path or an inline body in a text/javascript script tag, inserting the given text
 * verbatim.
 */
namespace DallaTo.Modules.SnowFall
{
    public class JSHelper
    {
        #region "Public Functions"

        public static string GetIncludeScript(string filePath)
        {
            return string.Format("<script type=\"text/javascript\" src=\"{0}\"></script>", filePath);
        }

        public static string GetScript(string script)
        {
            return "<script type=\"text/javascript\">" + script + "</script>";
        }

        #endregion
    }
}
