<%@ Control Language="C#" Inherits="WebPageFoot" %>
<div class="Page_Foot"><%= CoName %></div>
