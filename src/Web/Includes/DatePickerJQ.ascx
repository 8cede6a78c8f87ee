<%@ Control Language="C#" Inherits="Includes_DatePickerJQ" %>
<asp:TextBox ID="fecha" runat="server" MaxLength="10" Columns="10" />
<script type="text/javascript" src="<%= RegionalScript %>"></script>
<script type="text/javascript">
    // Deja escribir en la caja solo dígitos y "/"; con autoFecha añade la "/" tras el día y el mes.
    function KeyFecha(e, autoFecha) {
        if (e.type != 'keypress' || e.ctrlKey || e.altKey) return;
        var tecla = e.which || e.keyCode;
        if (tecla < 32) return;
        var caracter = String.fromCharCode(tecla), caja = e.target || e.srcElement;
        if (!/[0-9\/]/.test(caracter)) {
            e.preventDefault();
            return;
        }
        var partes = caja.value.split('/');
        if (autoFecha && caracter != '/' && partes.length < 3 && partes[partes.length - 1].length == 2) caja.value += '/';
    }
    // Calendario de jQuery UI en el idioma de la sesión, otra vez tras cada postback del UpdatePanel.
    (function () {
        function calendario() {
            $('#<%= fecha.ClientID %>').datepicker({ dateFormat: formatoFechaDTPicker.toLowerCase().replace('yyyy', 'yy') });
        }
        if (window.Sys && Sys.Application) Sys.Application.add_load(calendario); else $(calendario);
    })();
</script>
