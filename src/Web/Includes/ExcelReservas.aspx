<%@ Page Language="C#" Inherits="Includes_ExcelReservas" %>
