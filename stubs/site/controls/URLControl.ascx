<%@ Control Language="C#" Inherits="DotNetNuke.UI.UserControls.UrlControl" %>
<%-- Stand-in for the markup of DNN's URL control: a text box for the address. --%>
<asp:TextBox ID="txtUrl" runat="server" />
