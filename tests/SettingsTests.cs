/*
 * Drives the module's settings form over HTTP through Site: each test takes a module id no save
 * has used, reads the form's posted values, changes some and clicks Update, then reads the form
 * again. Every control's posted name is its id under the "Settings$" prefix.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DallaTo.Modules.SnowFall.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Boxes is in the same order as the expected defaults below; Checks are check boxes, which
        /// Fields leaves out of the form unless checked.
        /// </summary>
        private static readonly string[] Boxes = { "txtFlakeCount", "txtMinSize", "txtMaxSize", "txtMinSpeed", "txtMaxSpeed", "cboSidePosition", "txtShowAfter", "txtDelay", "txtSpeed" };
        private static readonly string[] Checks = { "chkIsActive", "chkShadow", "chkPopupActive" };

        [Fact]
        public void FormShowsTheDefaultsThenWhatUpdateSaved()
        {
            int moduleId = Site.NewModuleId();
            var form = Site.Form(moduleId);
            Assert.Equal(new[] { "100", "3", "10", "3", "10", "left", "1000", "3000", "3000" }, Boxes.Select(id => form["Settings$" + id]));
            // A box that is not in the form is unchecked, so a fresh module starts with all three
            // off.
            Assert.All(Checks, id => Assert.False(form.ContainsKey("Settings$" + id)));

            var saved = new Dictionary<string, string>
            {
                ["txtFlakeCount"] = "50", ["txtMinSize"] = "4", ["txtMaxSize"] = "12", ["txtMinSpeed"] = "2", ["txtMaxSpeed"] = "8",
                ["cboSidePosition"] = "right", ["txtShowAfter"] = "10", ["txtDelay"] = "20", ["txtSpeed"] = "30",
                ["chkIsActive"] = "on", ["chkShadow"] = "on", ["chkPopupActive"] = "on",
                ["urlImage$txtUrl"] = "/banner.png", ["ctlURL$txtUrl"] = "http://localhost/",
            };
            Site.Update(moduleId, saved);
            form = Site.Form(moduleId);
            // A checked box reads back as "on" because it has no value attribute, so every entry,
            // boxes included, must come back as it was saved.
            foreach (var field in saved)
                Assert.Equal(field.Value, form["Settings$" + field.Key]);
        }

        [Fact]
        public void ValueThatIsNotAWholeNumberIsRejectedAndNothingSaved()
        {
            int moduleId = Site.NewModuleId();
            // Only the flake count is malformed; the delay of 5 is valid.
            string answer = Site.Update(moduleId, new Dictionary<string, string> { ["txtFlakeCount"] = "abc", ["txtDelay"] = "5" });

            Assert.Contains("The flake count must be a whole number.", answer);
            var form = Site.Form(moduleId);
            Assert.Equal("100", form["Settings$txtFlakeCount"]);
            // The delay stays at its default 3000 too, so one bad value keeps the whole update
            // from being saved.
            Assert.Equal("3000", form["Settings$txtDelay"]);
        }
    }
}
