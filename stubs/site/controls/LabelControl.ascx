<%@ Control Language="C#" Inherits="DotNetNuke.UI.UserControls.LabelControl" %>
<%-- Stand-in for the markup of DNN's label control: the label's text. --%>
<asp:Label ID="lblLabel" runat="server" />
