<%@ Application Inherits="Brareza.QUAMELIO.DS.Web.Global" %>
