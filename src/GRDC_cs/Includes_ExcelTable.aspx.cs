using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Text;


/// <summary>
/// Builds a DataTable from the public properties of T.
/// </summary>
public static class Converter<T> where T: new()
{
    public static DataTable Convert(IEnumerable<T> items)
    {
        var table = new DataTable();

        Type temp = typeof(T);

        foreach (var prop in temp.GetProperties())
        {
            var type = prop.PropertyType;

            // Non-serializable property types get no column. The value loop applies the same test,
            // so values stay aligned with the columns.
            if (type.IsSerializable)
            {

                if (type.IsGenericType)
                {
                    // Nullable<X> becomes a column of type X, since DataColumn does not accept
                    // Nullable types.
                    type = type.GetGenericArguments()[0];
                }
                var myColumn = new DataColumn(prop.Name);
                myColumn.DataType = type;

                table.Columns.Add(myColumn);

            }
        }

        foreach (T item in items)
        {
            int i = 0;
            var values = new object[table.Columns.Count];

            foreach (var prop in temp.GetProperties())
            {
                if (prop.PropertyType.IsSerializable)
                {
                    values[i] = prop.GetValue(item, null);
                    i++;
                }
            }

            table.Rows.Add(values);
        }
        return table;
    }
}

public partial class Includes_ExcelTable : System.Web.UI.Page
{
    public const string EXPORT_TO_EXCEL_DS = "__dataToExportToExcel__";

    #region Eventos Página
    /// <summary>
    /// Exports only on the first GET. Session["Report"] must hold a Report value, because unboxing
    /// null throws.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            var tempReport = (RALVAVEX_GRSalas.UI.EnumReport.Report)Session["Report"];
            DataTable tempDataTable;
            switch (tempReport)
            {
                case RALVAVEX_GRSalas.UI.EnumReport.Report.Reserva:
                    List<ReservaExcel> tempReservaExcelList = new List<ReservaExcel>();

                    if (Session[EXPORT_TO_EXCEL_DS] != null)
                    {

                        tempReservaExcelList = (List<ReservaExcel>)Session[EXPORT_TO_EXCEL_DS];
                        // The data is removed from session once read, so a repeated request finds
                        // nothing and writes no file.
                        Session.Remove(EXPORT_TO_EXCEL_DS);
                        tempDataTable = Converter<ReservaExcel>.Convert(tempReservaExcelList);                      
                        ExportToSpreadsheet(tempDataTable, "Reservas");
                    }
                    break;
                case RALVAVEX_GRSalas.UI.EnumReport.Report.Log:
                    List<LogOperacionesSalaExcel> logOperacionesSalaExcelList = new List<LogOperacionesSalaExcel>();

                    if (Session[EXPORT_TO_EXCEL_DS] != null)
                    {

                        logOperacionesSalaExcelList = (List<LogOperacionesSalaExcel>)Session[EXPORT_TO_EXCEL_DS];
                        Session.Remove(EXPORT_TO_EXCEL_DS);
                        tempDataTable = Converter<LogOperacionesSalaExcel>.Convert(logOperacionesSalaExcelList);
                        ExportToSpreadsheet(tempDataTable, "Log_operaciones_salas");
                    }
                    break;
            }
        }
    }
    #endregion

    /// <summary>
    /// Writes tab-separated text with an .xls name and Excel content type. Values are written as-is
    /// with no quoting, so tab and newline are the only structure. DBNull values come out as empty
    /// cells.
    /// </summary>
    protected void ExportToSpreadsheet(DataTable DT, string name)
    {
        //use the response object - instance of the HttpResponse class, exposed by page.
        Response.Clear();
        //filename with a string variable concatentated with an extension
        Response.AddHeader("Content-Disposition",
            "attachment;filename=" + name + ".xls");
        //sets a string that indicates the character set of the output stream
        Response.Charset = System.Text.Encoding.UTF8.EncodingName;
        //sets a string containing the HTTP MIME type, modified later to be a Excel format.
        Response.ContentType = "application/vnd.ms-excel";
        //it gets or sets the HTTP character set of the output stream.
        Response.ContentEncoding = System.Text.Encoding.Unicode;

        string tab = "";
        //iterate through each row of the datatable to fill it with the header columns.
        foreach (DataColumn dc in DT.Columns)
        {
            //use write() method to write each column's content.
            Response.Write(tab + dc.ColumnName);
            // The separator is set after the first column, so no row starts with a tab.
            tab = "\t";
        }
        //begin next row.
        Response.Write("\n");

        //iterate each row item by using the count of the datatable rows.
        foreach (DataRow dr in DT.Rows)
        {
            tab = "";
            //loop in the row object array with index j.
            for (int j = 0; j < DT.Columns.Count; j++)
            {
                //write() method writes separated by a table with the specific column value.
                Response.Write(tab + dr[j].ToString());
                tab = "\t";
            }
            Response.Write("\n");
        }//end foreach

        //using the response object, call the Flush() method which sends all currently buffered output to the client.
        Response.Flush();
    }
}
