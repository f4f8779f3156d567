<%@ WebService Language="C#" Class="Brareza.QUAMELIO.DS.Web.ComputerManagementService" %>
