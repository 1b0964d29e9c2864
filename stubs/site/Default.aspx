<%@ Page Language="C#" %>
<%-- Stand-in for the DNN host's page: loads the SnowFall module's view, or with ctl=Module its settings form, and calls them as DNN does. --%>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<script runat="server">
    PortalModuleBase module;

    protected void Page_Init(object sender, EventArgs e)
    {
        bool settings = Request.QueryString["ctl"] == "Module";
        int moduleId;
        module = (PortalModuleBase)LoadControl("~/DesktopModules/SnowFall/" + (settings ? "Settings.ascx" : "SnowFallView.ascx"));
        module.ID = settings ? "Settings" : "SnowFallView";
        module.ModuleId = int.TryParse(Request.QueryString["ModuleId"], out moduleId) ? moduleId : 1;
        module.TabId = 1;
        module.IsEditable = Request.QueryString["edit"] == "true";
        Pane.Controls.Add(module);
        cmdUpdate.Visible = settings;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (module is ModuleSettingsBase) ((ModuleSettingsBase)module).LoadSettings();
    }

    protected void cmdUpdate_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid) return;
        ((ModuleSettingsBase)module).UpdateSettings();
        Response.Redirect("Default.aspx?ModuleId=" + module.ModuleId);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>SnowFall</title></head>
<body>
    <form runat="server">
        <asp:PlaceHolder ID="Pane" runat="server" />
        <asp:Button ID="cmdUpdate" runat="server" Text="Update" OnClick="cmdUpdate_Click" />
    </form>
</body>
</html>
