/*
 * Checks what the view page emits for saved settings. With snowfall active, jQuery, then the
 * plugin, then a snowfall call carrying the saved numbers must appear in that order, also after a
 * postback; the settings link shows only in edit mode, and unchecking the box removes every trace.
 * With the banner active, a hidden div named after the module and a raptorize call carrying the
 * side, timings, image and a LinkClick redirect must appear, exactly once after a postback, and go
 * away when unchecked.
 */
using System.Collections.Generic;
using Xunit;

namespace DallaTo.Modules.SnowFall.Tests
{
    public class ViewTests
    {
        [Fact]
        public void SnowFallsWithTheSavedSettingsOnlyWhileActive()
        {
            int moduleId = Site.NewModuleId();
            Site.Update(moduleId, new Dictionary<string, string>
            {
                ["chkIsActive"] = "on", ["chkShadow"] = "on", ["txtFlakeCount"] = "42",
                ["txtMinSize"] = " 2 ", ["txtMaxSize"] = "9", ["txtMinSpeed"] = "1", ["txtMaxSpeed"] = "5",
            });

            string page = Site.Get("Default.aspx?ModuleId=" + moduleId);
            // IndexOf gives -1 when missing, so the check below needs jQuery present, the plugin
            // after it and the call after the plugin; the page is the failure message.
            int jquery = page.IndexOf("src=\"/Resources/jquery.min.js\"");
            int plugin = page.IndexOf("src=\"/DesktopModules/SnowFall/js/snowfall.min.jquery.js\"");
            int call = page.IndexOf("jQuery(document).snowfall({round: true, shadow: true, flakeCount:42, minSize: 2, maxSize: 9, minSpeed: 1, maxSpeed: 5});");
            Assert.True(jquery >= 0 && plugin > jquery && call > plugin, page);
            // Without edit=true the viewer gets no settings link.
            Assert.DoesNotContain("lnkSettings", page);
            // Posting the page's own fields back is a postback, which must still emit the call.
            Assert.Contains("jQuery(document).snowfall({round: true, shadow: true, flakeCount:42,", Site.Post("Default.aspx?ModuleId=" + moduleId, Site.Fields(page)));

            string editorsPage = Site.Get("Default.aspx?edit=true&ModuleId=" + moduleId);
            // The link leads to the same settings address that Site.SettingsPath opens, with &
            // written as &amp; in the HTML.
            Assert.Contains("href=\"/Default.aspx?ctl=Module&amp;ModuleId=" + moduleId + "\">Settings</a>", editorsPage);

            // Null removes the field, so the box posts unchecked and active is saved off.
            Site.Update(moduleId, new Dictionary<string, string> { ["chkIsActive"] = null });
            Assert.DoesNotContain("snowfall", Site.Get("Default.aspx?ModuleId=" + moduleId));
        }

        [Fact]
        public void BannerCarriesTheSavedSettingsWithPageReferencesThroughLinkClick()
        {
            int moduleId = Site.NewModuleId();
            Site.Update(moduleId, new Dictionary<string, string>
            {
                ["chkPopupActive"] = "on", ["cboSidePosition"] = "right", ["txtShowAfter"] = "500", ["txtDelay"] = "2000",
                ["txtSpeed"] = "700", ["urlImage$txtUrl"] = "http://localhost/banner.png", ["ctlURL$txtUrl"] = "5",
            });

            string page = Site.Get("Default.aspx?ModuleId=" + moduleId);
            Assert.Contains("<div id=\"DallaToPopupBanner_" + moduleId + "\" style=\"display:none;\"></div>", page);
            Assert.Contains("src=\"/DesktopModules/SnowFall/js/jquery.raptorize.1.0.js\"", page);
            // side, delayTime, animationDelay and animationSpeed come from cboSidePosition,
            // txtShowAfter, txtDelay and txtSpeed: right, 500, 2000 and 700.
            Assert.Contains("jQuery('#DallaToPopupBanner_" + moduleId + "').raptorize({enterOn:'timer',side:'right',delayTime:500,animationDelay:2000,animationSpeed:700,"
                + "imageSrc:'http://localhost/banner.png',redirect:'/LinkClick.aspx?link=5&tabid=1&mid=" + moduleId + "',tabModuleID:'" + moduleId + "'});", page);
            string postedBack = Site.Post("Default.aspx?ModuleId=" + moduleId, Site.Fields(page));
            // Exactly one div with this id after the postback: the banner must not be added twice.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(postedBack, "id=\"DallaToPopupBanner_" + moduleId + "\""));
            Assert.Contains("jQuery('#DallaToPopupBanner_" + moduleId + "').raptorize(", postedBack);

            Site.Update(moduleId, new Dictionary<string, string> { ["chkPopupActive"] = null });
            // Unchecking removes both the script include and the call.
            Assert.DoesNotContain("raptorize", Site.Get("Default.aspx?ModuleId=" + moduleId));
        }
    }
}
