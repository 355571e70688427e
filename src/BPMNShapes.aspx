<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BPMNShapes.aspx.cs" Inherits="WebApplication2.BPMNShapes" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>BPMN Shapes</title>
    <link href="node_modules/syncfusion-javascript/Content/ej/web/default-theme/ej.web.all.min.css" rel="stylesheet" />
    <script src="node_modules/jquery/dist/jquery.min.js"></script>
    <script src="node_modules/jsrender/jsrender.min.js"></script>
    <script src="node_modules/syncfusion-javascript/Scripts/ej/web/ej.web.all.min.js"></script>
    <script>
        // Named by Diagram1.Model.SelectionChange in the code-behind: shows the selected item's name.
        function selectionchanged(args) {
            document.getElementById("selected").textContent = args.changeType == "insert" ? args.element.name : "";
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p>Selected: <span id="selected"></span></p>
        <div style="display: flex; height: 600px">
            <ej:SymbolPalette ID="symbolpalette" runat="server" />
            <div style="flex: 1"><ej:Diagram ID="Diagram1" runat="server" Height="600px" /></div>
        </div>
    </form>
</body>
</html>
