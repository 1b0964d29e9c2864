/*
 * Backs the module's settings editor. It fills text boxes, check boxes, URL pickers and a side
 * drop-down from the stored module settings, and writes every control value back as a string under
 * the same key names. The display control reads those keys, so a key renamed here must be renamed
 * there too. Booleans are stored as "True"/"False" and read back through ConvertUtils.ToBoolean.
 * Any exception during loading or saving is handed to the platform's module exception handler.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;

namespace DallaTo.Modules.SnowFall
{
    public partial class Settings : ModuleSettingsBase
    {
        #region "Base Method Implementations"

        /// <summary>Loads the settings.</summary>
        public override void LoadSettings()
        {
            try
            {
                // Controls are filled only on the first request. On a postback they keep what the
                // user typed, which UpdateSettings then saves.
                if (Page.IsPostBack == false)
                {
                    if (ModuleSettings["FlakeCount"] != null)
                    {
                        txtFlakeCount.Text = ModuleSettings["FlakeCount"].ToString();
                    }
                    else
                    {
                        // A missing key means the module was never saved, so the editor shows
                        // starting values. The display code does not share these and reads a
                        // missing number as 0.
                        txtFlakeCount.Text = "100";
                    }

                    if (ModuleSettings["MinSize"] != null)
                    {
                        txtMinSize.Text = ModuleSettings["MinSize"].ToString();
                    }
                    else
                    {
                        txtMinSize.Text = "3";
                    }

                    if (ModuleSettings["MaxSize"] != null)
                    {
                        txtMaxSize.Text = ModuleSettings["MaxSize"].ToString();
                    }
                    else
                    {
                        txtMaxSize.Text = "10";
                    }

                    if (ModuleSettings["MinSpeed"] != null)
                    {
                        txtMinSpeed.Text = ModuleSettings["MinSpeed"].ToString();
                    }
                    else
                    {
                        txtMinSpeed.Text = "3";
                    }

                    if (ModuleSettings["MaxSpeed"] != null)
                    {
                        txtMaxSpeed.Text = ModuleSettings["MaxSpeed"].ToString();
                    }
                    else
                    {
                        txtMaxSpeed.Text = "10";
                    }

                    // Unlike the text fields, a missing boolean key has no explicit default:
                    // ConvertUtils.ToBoolean turns null into false, so the check box starts
                    // cleared.
                    chkShadow.Checked = ConvertUtils.ToBoolean(ModuleSettings["Shadow"]);
                    chkIsActive.Checked = ConvertUtils.ToBoolean(ModuleSettings["IsActive"]);

                    // Without a stored URL the picker keeps whatever value the control itself
                    // starts with.
                    if (ModuleSettings["ImageUrl"] != null)
                    {
                        urlImage.Url = ModuleSettings["ImageUrl"].ToString();
                    }

                    if (ModuleSettings["RedirectUrl"] != null)
                    {
                        ctlURL.Url = ModuleSettings["RedirectUrl"].ToString();
                    }

                    if (ModuleSettings["SidePosition"] != null)
                    {
                        // The stored text is assigned as SelectedValue, so it has to match one of
                        // the drop-down's item values.
                        cboSidePosition.SelectedValue = ModuleSettings["SidePosition"].ToString();
                    }
                    else
                    {
                        cboSidePosition.SelectedValue = "left";
                    }

                    if (ModuleSettings["ShowAfter"] != null)
                    {
                        txtShowAfter.Text = ModuleSettings["ShowAfter"].ToString();
                    }
                    else
                    {
                        txtShowAfter.Text = "1000";
                    }

                    if (ModuleSettings["Delay"] != null)
                    {
                        txtDelay.Text = ModuleSettings["Delay"].ToString();
                    }
                    else
                    {
                        txtDelay.Text = "3000";
                    }

                    if (ModuleSettings["Speed"] != null)
                    {
                        txtSpeed.Text = ModuleSettings["Speed"].ToString();
                    }
                    else
                    {
                        txtSpeed.Text = "3000";
                    }

                    chkPopupActive.Checked = ConvertUtils.ToBoolean(ModuleSettings["IsPopupActive"]);
                }
            }
            catch (Exception exc)
            {
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                // The image picker's file filter is set on first load, limiting choices to common
                // image extensions.
                urlImage.FileFilter = "jpg,jpeg,jpe,gif,bmp,png";
            }
        }

        /// <summary>
        /// Updates the settings values. Every setting is written on each save, so each key exists
        /// afterwards and the view's defaults no longer apply.
        /// </summary>
        public override void UpdateSettings()
        {
            try
            {
                ModuleController objModules = new ModuleController();
                // Values are saved as raw text. The display parses them with ConvertUtils.ToInt32,
                // so any text that is not a whole number becomes 0 there.
                objModules.UpdateModuleSetting(ModuleId, "FlakeCount", txtFlakeCount.Text);
                objModules.UpdateModuleSetting(ModuleId, "MinSize", txtMinSize.Text.Trim());
                objModules.UpdateModuleSetting(ModuleId, "MaxSize", txtMaxSize.Text.Trim());
                objModules.UpdateModuleSetting(ModuleId, "MinSpeed", txtMinSpeed.Text.Trim());
                objModules.UpdateModuleSetting(ModuleId, "MaxSpeed", txtMaxSpeed.Text.Trim());
                // bool.ToString writes "True" or "False", which Convert.ToBoolean accepts when
                // LoadSettings and the display read them back.
                objModules.UpdateModuleSetting(ModuleId, "Shadow", chkShadow.Checked.ToString());
                objModules.UpdateModuleSetting(ModuleId, "IsActive", chkIsActive.Checked.ToString());
                objModules.UpdateModuleSetting(ModuleId, "ImageUrl", urlImage.Url);
                objModules.UpdateModuleSetting(ModuleId, "RedirectUrl", ctlURL.Url);
                objModules.UpdateModuleSetting(ModuleId, "SidePosition", cboSidePosition.SelectedValue);
                objModules.UpdateModuleSetting(ModuleId, "ShowAfter", txtShowAfter.Text);
                objModules.UpdateModuleSetting(ModuleId, "Delay", txtDelay.Text);
                objModules.UpdateModuleSetting(ModuleId, "Speed", txtSpeed.Text);
                objModules.UpdateModuleSetting(ModuleId, "IsPopupActive", chkPopupActive.Checked.ToString());
            }
            catch (Exception exc)
            {
                // Save errors go through the same module load-exception handler as LoadSettings
                // instead of propagating to the caller.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        #endregion
    }
}
