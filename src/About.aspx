<%@ Page Language="C#" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>WebApplication1 shows the equipment grid on its home page.</p>
</asp:Content>
