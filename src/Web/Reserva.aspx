<%@ Page Language="C#" Inherits="Reserva" %>
<%@ Register TagPrefix="uc" TagName="Toolbar" Src="~/Includes/Toolbar.ascx" %>
<%@ Register TagPrefix="uc" TagName="DatePickerJQ" Src="~/Includes/DatePickerJQ.ascx" %>
<%@ Register TagPrefix="uc" TagName="BarraProceso" Src="~/Includes/BarraProceso.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Reserva</title>
    <link rel="stylesheet" href="javascript/jquery-ui/themes/base/all.css" />
    <script type="text/javascript" src="javascript/jquery/jquery.js"></script>
    <script type="text/javascript" src="javascript/jquery-ui/jquery-ui.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <uc:Toolbar ID="Toolbar1" runat="server" Titulo="Reserva" FileAyuda="Reserva.htm"
                    Nuevo="false" Buscar="false" Imprimir="false"
                    OnGuardar_Click="Toolbar1_Guardar_Click" OnEliminar_Click="Toolbar1_Eliminar_Click"
                    OnExcel_Click="Toolbar1_Excel_Click" OnSalir_Click="Toolbar1_Salir_Click" />
                Fecha: <uc:DatePickerJQ ID="dtpFecha" runat="server" AutoFecha="true" />
                Sala: <asp:TextBox ID="txtSala" runat="server" />
                <asp:GridView ID="grdReservas" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="Sala" HeaderText="Sala" />
                        <asp:BoundField DataField="Fecha" HeaderText="Fecha" DataFormatString="{0:d}" />
                    </Columns>
                </asp:GridView>
            </ContentTemplate>
        </asp:UpdatePanel>
        <uc:BarraProceso ID="BarraProceso1" runat="server" AssociatedUpdatePanelID="UpdatePanel1" DisplayAfter="200" />
    </form>
</body>
</html>
