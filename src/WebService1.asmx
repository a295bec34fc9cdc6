<%@ WebService Language="C#" CodeBehind="WebService1.asmx.cs" Class="WebApplication25.WebService1" %>
