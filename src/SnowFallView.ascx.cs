/*
 * Renders the module on the page. On each load it reads the saved settings and, when the matching
 * switch is on, registers a jQuery snowfall effect and a timed pop-up banner as startup scripts.
 * Page_Init requests jQuery first. Page_Load then sets up the editor link and calls ShowSnowFall
 * and ShowPopupBanner, each of which builds a small script from the settings and registers a
 * library include followed by the call. Missing or unparsable numbers become 0 and missing
 * switches become false, so a never-configured module shows neither effect.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Common;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Framework;
using DotNetNuke.Services.Exceptions;

namespace DallaTo.Modules.SnowFall
{
    public partial class SnowFallView : PortalModuleBase
    {
        #region "Private Functions"

        /// <summary>
        /// Turns a stored URL setting into a usable link. An empty value stays empty and an
        /// absolute URL is returned unchanged. Anything else, such as a page or file reference,
        /// goes through LinkClick with this tab and module.
        /// </summary>
        private string GetLink(string url)
        {
            if (string.IsNullOrEmpty(url)) return string.Empty;
            if (Globals.GetURLType(url) == TabType.Url) return url;
            return Globals.LinkClick(url, this.TabId, this.ModuleId);
        }

        #endregion

        #region "Events"

        protected void Page_Init(object sender, EventArgs e)
        {
            jQuery.RequestRegistration();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsPostBack == false)
                {
                    string strURL = Globals.NavigateURL("Module", "ModuleId=" + ModuleId.ToString());
                    // The settings page opens as a pop-up, and the link is shown only to users who
                    // may edit this module.
                    lnkSettings.NavigateUrl = UrlUtils.PopUpUrl(strURL, lnkSettings, this.PortalSettings, false, false);
                    lnkSettings.Visible = IsEditable;
                }

                // Startup scripts are not kept across a postback, so they are registered on every load.
                ShowSnowFall();
                ShowPopupBanner();
            }
            catch (Exception exc)
            {
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        #endregion

        private void ShowPopupBanner()
        {
            StringBuilder scripts = new StringBuilder();

            // Missing settings come back here as an empty string or 0, not as the defaults shown
            // in the settings editor.
            string SidePosition = ConvertUtils.ToString(Settings["SidePosition"]);
            int ShowAfter = ConvertUtils.ToInt32(Settings["ShowAfter"]);
            int Delay = ConvertUtils.ToInt32(Settings["Delay"]);
            int Speed = ConvertUtils.ToInt32(Settings["Speed"]);
            string ImageUrl = GetLink(ConvertUtils.ToString(Settings["ImageUrl"]));
            string RedirectUrl = GetLink(ConvertUtils.ToString(Settings["RedirectUrl"]));
            bool IsPopupActive = ConvertUtils.ToBoolean(Settings["IsPopupActive"]);

            // The call waits for document ready and targets the hidden div emitted below through
            // its ModuleId-based id. String values are placed inside single quotes as they are.
            scripts.Append("jQuery(document).ready(function()");
            scripts.Append("{");
            scripts.AppendFormat("jQuery('#DallaToPopupBanner_{0}').raptorize(", ModuleId);
            scripts.Append("{");
            scripts.Append("enterOn:'timer',");
            scripts.AppendFormat("side:'{0}',", SidePosition);
            scripts.AppendFormat("delayTime:{0},", ShowAfter);
            scripts.AppendFormat("animationDelay:{0},", Delay);
            scripts.AppendFormat("animationSpeed:{0},", Speed);
            scripts.AppendFormat("imageSrc:'{0}',", ImageUrl);
            scripts.AppendFormat("redirect:'{0}',", RedirectUrl);
            scripts.AppendFormat("tabModuleID:'{0}'", ModuleId);
            scripts.Append("});");
            scripts.Append("});");

            if (IsPopupActive)
            {
                // Text is appended, so any output already in the literal stays in place.
                lblMessage.Text += string.Format("<div id=\"DallaToPopupBanner_{0}\" style=\"display:none;\"></div>", ModuleId);

                string scriptsPath = ControlPath + "js";

                string clientScriptKey = "DallaTo.SnowFall.jQuery.Raptorize";
                // The plugin include uses a fixed key, so it is emitted once per page however many
                // banner modules are present.
                if (!Page.ClientScript.IsStartupScriptRegistered(clientScriptKey))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), clientScriptKey, JSHelper.GetIncludeScript(scriptsPath + "/jquery.raptorize.1.0.js"));
                }

                // The key carries ModuleId, so each banner module on one page emits its own call.
                clientScriptKey = "DallaTo.SnowFall.Raptorize_" + ModuleId;
                if (!Page.ClientScript.IsStartupScriptRegistered(clientScriptKey))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), clientScriptKey, JSHelper.GetScript(scripts.ToString()));
                }
            }
        }

        private void ShowSnowFall()
        {
            StringBuilder scripts = new StringBuilder();

            int FlakeCount = ConvertUtils.ToInt32(Settings["FlakeCount"]);
            int MinSize = ConvertUtils.ToInt32(Settings["MinSize"]);
            int MaxSize = ConvertUtils.ToInt32(Settings["MaxSize"]);
            int MinSpeed = ConvertUtils.ToInt32(Settings["MinSpeed"]);
            int MaxSpeed = ConvertUtils.ToInt32(Settings["MaxSpeed"]);
            // bool.ToString would give "True", which JavaScript does not recognise as a literal,
            // so the flag is written in lower case.
            string Shadow = ConvertUtils.ToBoolean(Settings["Shadow"]) ? "true" : "false";
            bool IsActive = ConvertUtils.ToBoolean(Settings["IsActive"]);

            scripts.Append("jQuery(document).ready(function()");
            scripts.Append("{");
            scripts.Append("jQuery(document).snowfall({");
            // With FlakeCount 100 and MinSize 3 this yields "flakeCount:100, minSize: 3".
            scripts.AppendFormat("round: true, shadow: {0}, flakeCount:{1}, minSize: {2}, maxSize: {3}, minSpeed: {4}, maxSpeed: {5}", Shadow, FlakeCount, MinSize, MaxSize, MinSpeed, MaxSpeed);
            scripts.Append("});");
            scripts.Append("});");

            if (IsActive)
            {
                string scriptsPath = ControlPath + "js";

                string clientScriptKey = "DallaTo.SnowFall.jQuery.SnowFall";
                if (!Page.ClientScript.IsStartupScriptRegistered(clientScriptKey))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), clientScriptKey, JSHelper.GetIncludeScript(scriptsPath + "/snowfall.min.jquery.js"));
                }

                // This key has no ModuleId, so when several snowfall modules share a page, only
                // the first to register supplies the effect's settings.
                clientScriptKey = "DallaTo.SnowFall.SnowFall";
                if (!Page.ClientScript.IsStartupScriptRegistered(clientScriptKey))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), clientScriptKey, JSHelper.GetScript(scripts.ToString()));
                }
            }
        }
    }
}
