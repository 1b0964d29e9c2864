<%@ Control Language="C#" AutoEventWireup="true" Inherits="DallaTo.Modules.SnowFall.SnowFallView" %>
<asp:Literal ID="lblMessage" runat="server" EnableViewState="false" />
<asp:HyperLink ID="lnkSettings" runat="server" Text="Settings" />
