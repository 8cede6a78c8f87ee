<%@ Page Language="C#" Inherits="Includes_ExcelTable" %>
