namespace DallaTo.Modules.SnowFall
{
    public partial class Settings
    {
        protected global::System.Web.UI.WebControls.DropDownList cboSidePosition;
        protected global::System.Web.UI.WebControls.CheckBox chkIsActive;
        protected global::System.Web.UI.WebControls.CheckBox chkPopupActive;
        protected global::System.Web.UI.WebControls.CheckBox chkShadow;
        protected global::System.Web.UI.WebControls.CompareValidator valMinSize;
        protected global::System.Web.UI.WebControls.CompareValidator valMaxSize;
        protected global::System.Web.UI.WebControls.CompareValidator valMinSpeed;
        protected global::System.Web.UI.WebControls.CompareValidator valMaxSpeed;
        protected global::DotNetNuke.UI.UserControls.UrlControl ctlURL;
        protected global::DotNetNuke.UI.UserControls.LabelControl plDelay;
        protected global::DotNetNuke.UI.UserControls.LabelControl plFlakeCount;
        protected global::DotNetNuke.UI.UserControls.LabelControl plImage;
        protected global::DotNetNuke.UI.UserControls.LabelControl plIsActive;
        protected global::DotNetNuke.UI.UserControls.LabelControl plIsPopupActive;
        protected global::DotNetNuke.UI.UserControls.LabelControl plMaxSize;
        protected global::DotNetNuke.UI.UserControls.LabelControl plMaxSpeed;
        protected global::DotNetNuke.UI.UserControls.LabelControl plMinSize;
        protected global::DotNetNuke.UI.UserControls.LabelControl plMinSpeed;
        protected global::DotNetNuke.UI.UserControls.LabelControl plShadow;
        protected global::DotNetNuke.UI.UserControls.LabelControl plShowAfter;
        protected global::DotNetNuke.UI.UserControls.LabelControl plSidePosition;
        protected global::DotNetNuke.UI.UserControls.LabelControl plSpeed;
        protected global::DotNetNuke.UI.UserControls.LabelControl plURL;
        protected global::System.Web.UI.WebControls.TextBox txtDelay;
        protected global::System.Web.UI.WebControls.TextBox txtFlakeCount;
        protected global::System.Web.UI.WebControls.TextBox txtMaxSize;
        protected global::System.Web.UI.WebControls.TextBox txtMaxSpeed;
        protected global::System.Web.UI.WebControls.TextBox txtMinSize;
        protected global::System.Web.UI.WebControls.TextBox txtMinSpeed;
        protected global::System.Web.UI.WebControls.TextBox txtShowAfter;
        protected global::System.Web.UI.WebControls.TextBox txtSpeed;
        protected global::DotNetNuke.UI.UserControls.UrlControl urlImage;
        protected global::System.Web.UI.WebControls.CompareValidator valDelay;
        protected global::System.Web.UI.WebControls.CompareValidator valFlakeCount;
        protected global::System.Web.UI.WebControls.CompareValidator valShowAfter;
        protected global::System.Web.UI.WebControls.CompareValidator valSpeed;
    }
}
