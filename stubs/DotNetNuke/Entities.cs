// Stand-in for the DNN host's module, portal and tab types: only what the SnowFall module calls.
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using DotNetNuke.Entities.Portals;

namespace DotNetNuke.Entities.Modules
{
    public class PortalModuleBase : UserControl
    {
        public int ModuleId { get; set; }
        public int TabId { get; set; }
        /// <summary>
        /// IsEditable is a plain settable flag here, false unless set; in DNN it is read-only and
        /// worked out from the user's edit rights and the page's mode.
        /// </summary>
        public bool IsEditable { get; set; }
        public Hashtable Settings => ModuleController.GetModuleSettings(ModuleId);
        public string ControlPath => TemplateSourceDirectory + "/";
        public PortalSettings PortalSettings { get; } = new PortalSettings();
    }

    public class ModuleSettingsBase : PortalModuleBase
    {
        public Hashtable ModuleSettings => ModuleController.GetModuleSettings(ModuleId);
        public virtual void LoadSettings() { }
        public virtual void UpdateSettings() { }
    }

    public class ModuleController
    {
        // One table a module, kept in memory for as long as the site runs.
        private static readonly Dictionary<int, Hashtable> Tables = new Dictionary<int, Hashtable>();

        internal static Hashtable GetModuleSettings(int moduleId)
        {
            lock (Tables)
            {
                return Tables.TryGetValue(moduleId, out Hashtable table) ? new Hashtable(table) : new Hashtable();
            }
        }

        public void UpdateModuleSetting(int moduleId, string settingName, string settingValue)
        {
            lock (Tables)
            {
                if (!Tables.ContainsKey(moduleId)) Tables[moduleId] = new Hashtable();
                Tables[moduleId][settingName] = settingValue;
            }
        }
    }
}

namespace DotNetNuke.Entities.Portals
{
    public class PortalSettings { }
}

namespace DotNetNuke.Entities.Tabs
{
    public enum TabType { File, Tab, Url }
}
