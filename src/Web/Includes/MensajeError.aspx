<%@ Page Language="C#" Inherits="Includes_MensajeError" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Mensaje</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblMensajeInformativo" runat="server" Text="Se ha producido un error:" /><br />
        <asp:Label ID="lblMensaje" runat="server" /><br />
        <input type="button" id="btnCancelar" runat="server" value="Cancelar" onclick="window.close();" />
    </form>
</body>
</html>
