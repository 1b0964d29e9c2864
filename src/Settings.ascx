<%@ Control Language="C#" AutoEventWireup="true" Inherits="DallaTo.Modules.SnowFall.Settings" %>
<%@ Register TagPrefix="dnn" TagName="Label" Src="~/controls/LabelControl.ascx" %>
<%@ Register TagPrefix="dnn" TagName="URL" Src="~/controls/URLControl.ascx" %>
<table>
    <tr><td><dnn:Label ID="plIsActive" runat="server" Text="Snow active" /></td>
        <td><asp:CheckBox ID="chkIsActive" runat="server" /></td></tr>
    <tr><td><dnn:Label ID="plFlakeCount" runat="server" Text="Flake count" /></td>
        <td><asp:TextBox ID="txtFlakeCount" runat="server" />
            <asp:CompareValidator ID="valFlakeCount" runat="server" ControlToValidate="txtFlakeCount" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The flake count must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plMinSize" runat="server" Text="Min size" /></td>
        <td><asp:TextBox ID="txtMinSize" runat="server" />
            <asp:CompareValidator ID="valMinSize" runat="server" ControlToValidate="txtMinSize" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The min size must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plMaxSize" runat="server" Text="Max size" /></td>
        <td><asp:TextBox ID="txtMaxSize" runat="server" />
            <asp:CompareValidator ID="valMaxSize" runat="server" ControlToValidate="txtMaxSize" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The max size must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plMinSpeed" runat="server" Text="Min speed" /></td>
        <td><asp:TextBox ID="txtMinSpeed" runat="server" />
            <asp:CompareValidator ID="valMinSpeed" runat="server" ControlToValidate="txtMinSpeed" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The min speed must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plMaxSpeed" runat="server" Text="Max speed" /></td>
        <td><asp:TextBox ID="txtMaxSpeed" runat="server" />
            <asp:CompareValidator ID="valMaxSpeed" runat="server" ControlToValidate="txtMaxSpeed" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The max speed must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plShadow" runat="server" Text="Shadow" /></td>
        <td><asp:CheckBox ID="chkShadow" runat="server" /></td></tr>
    <tr><td><dnn:Label ID="plIsPopupActive" runat="server" Text="Pop-up banner active" /></td>
        <td><asp:CheckBox ID="chkPopupActive" runat="server" /></td></tr>
    <tr><td><dnn:Label ID="plImage" runat="server" Text="Banner image" /></td>
        <td><dnn:URL ID="urlImage" runat="server" /></td></tr>
    <tr><td><dnn:Label ID="plURL" runat="server" Text="Banner link" /></td>
        <td><dnn:URL ID="ctlURL" runat="server" /></td></tr>
    <tr><td><dnn:Label ID="plSidePosition" runat="server" Text="Banner side" /></td>
        <td><asp:DropDownList ID="cboSidePosition" runat="server">
                <asp:ListItem Value="left">Left</asp:ListItem>
                <asp:ListItem Value="right">Right</asp:ListItem>
            </asp:DropDownList></td></tr>
    <tr><td><dnn:Label ID="plShowAfter" runat="server" Text="Show after (ms)" /></td>
        <td><asp:TextBox ID="txtShowAfter" runat="server" />
            <asp:CompareValidator ID="valShowAfter" runat="server" ControlToValidate="txtShowAfter" Operator="DataTypeCheck" Type="Integer" ErrorMessage="Show after must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plDelay" runat="server" Text="Delay (ms)" /></td>
        <td><asp:TextBox ID="txtDelay" runat="server" />
            <asp:CompareValidator ID="valDelay" runat="server" ControlToValidate="txtDelay" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The delay must be a whole number." /></td></tr>
    <tr><td><dnn:Label ID="plSpeed" runat="server" Text="Speed (ms)" /></td>
        <td><asp:TextBox ID="txtSpeed" runat="server" />
            <asp:CompareValidator ID="valSpeed" runat="server" ControlToValidate="txtSpeed" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The speed must be a whole number." /></td></tr>
</table>
