// Stand-in for the DNN host's DotNetNuke.Common: the host's addresses, as the SnowFall module asks for them.
using System.Linq;
using System.Web;
using System.Web.UI;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Tabs;

namespace DotNetNuke.Common
{
    public class Globals
    {
        public static string NavigateURL(string controlKey, params string[] additionalParameters)
        {
            return VirtualPathUtility.ToAbsolute("~/Default.aspx") + "?ctl=" + controlKey + string.Concat(additionalParameters.Select(p => "&" + p));
        }

        // An address with a scheme, or a path from the site's root, is external; a whole number is a page, anything else a file.
        public static TabType GetURLType(string url)
        {
            if (url.Contains("://") || url.StartsWith("/")) return TabType.Url;
            return int.TryParse(url, out int tabId) ? TabType.Tab : TabType.File;
        }

        public static string LinkClick(string link, int tabId, int moduleId)
        {
            return VirtualPathUtility.ToAbsolute("~/LinkClick.aspx") + "?link=" + HttpUtility.UrlEncode(link) + "&tabid=" + tabId + "&mid=" + moduleId;
        }
    }
}

namespace DotNetNuke.Common.Utilities
{
    public class UrlUtils
    {
        // Pop-ups are off in the stand-in, so the address comes back as it is.
        public static string PopUpUrl(string url, Control control, PortalSettings portalSettings, bool onClickEvent, bool responseRedirect)
        {
            return url;
        }
    }
}
