namespace DallaTo.Modules.SnowFall
{
    public partial class SnowFallView
    {
        protected global::System.Web.UI.WebControls.Literal lblMessage;
        protected global::System.Web.UI.WebControls.HyperLink lnkSettings;
    }
}
