// Stand-in for the DNN host's page services and user controls: only what the SnowFall module calls.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DotNetNuke.Framework
{
    public class jQuery
    {
        // A client script include is written at the top of the form, ahead of every startup script.
        public static void RequestRegistration()
        {
            Page page = (Page)HttpContext.Current.Handler;
            page.ClientScript.RegisterClientScriptInclude(typeof(jQuery), "jQuery", page.ResolveUrl("~/Resources/jquery.min.js"));
        }
    }
}

namespace DotNetNuke.Services.Exceptions
{
    public class Exceptions
    {
        public static void ProcessModuleLoadException(Control control, Exception exc)
        {
            control.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(exc.Message)));
        }
    }
}

namespace DotNetNuke.UI.UserControls
{
    // Its markup is ~/controls/URLControl.ascx: one text box for the address.
    public class UrlControl : UserControl
    {
        protected TextBox txtUrl;
        public string FileFilter { get; set; }

        public string Url
        {
            get { return txtUrl.Text; }
            set { txtUrl.Text = value; }
        }
    }

    // Its markup is ~/controls/LabelControl.ascx: the label's text.
    public class LabelControl : UserControl
    {
        protected Label lblLabel;

        public string Text
        {
            get { return lblLabel.Text; }
            set { lblLabel.Text = value; }
        }
    }
}
