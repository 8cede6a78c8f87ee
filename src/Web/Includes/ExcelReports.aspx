<%@ Page Language="C#" Inherits="ExcelReport" %>
<asp:DataGrid ID="grdExcelReport" runat="server" />
