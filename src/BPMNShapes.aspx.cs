/*
 * Builds an ASP.NET Web Forms page around Syncfusion diagram controls: a symbol palette of
 * path-drawn shapes, and a diagram seeded with two labelled rectangles joined by a labelled
 * connector. Page_Load fills the palette through InitializePalette and GenerateBasicShapes only on
 * the first request. It adds the two nodes, the connector and the page settings on every request.
 * Nodes come from the CreateNode and CreatePathNode helpers, which fix size, offset, fill, border
 * and labels. Connectors and the palette refer to nodes and controls by name strings, so those
 * names must stay in step.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Syncfusion.JavaScript.DataVisualization.Models;
using Syncfusion.JavaScript.DataVisualization.DiagramEnums;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;
using Syncfusion.JavaScript.Web;
using Label = Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label;


namespace WebApplication2
{
    public partial class BPMNShapes : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks InitializePalette is skipped, so anything set on the palette there
            // takes effect through the first load only.
            if (!IsPostBack)
            {
                InitializePalette();
            }

            // CreateNode sets no position, so each node's place comes from the offsets assigned
            // right after it.
            BasicShape nodeNewIdea = CreateNode("NewIdea"
                , 150
                , 60
                , "Manager");
            // Offsets are node centres: width 150 at x 200 spans 125 to 275, and Meeting at x 400
            // spans 325 to 475, leaving a 50-pixel gap for the connector.
            nodeNewIdea.OffsetX = 200;
            nodeNewIdea.OffsetY = 100;

            Diagram1.Model.Nodes.Add(nodeNewIdea);

            BasicShape nodeMeeting = CreateNode("Meeting"
             , 150
             , 60
             , "ProjectManager");
            nodeMeeting.OffsetX = 400;
            nodeMeeting.OffsetY = 100;

            Diagram1.Model.Nodes.Add(nodeMeeting);
            // The connector links nodes by name, so SourceNode and TargetNode must equal the Name
            // values "NewIdea" and "Meeting" exactly; renaming a node without changing these
            // strings detaches the connector.
            Connector connector = new Connector();
            connector.Name = "samsa";
            Label label = new Label();
            label.Text = "Flow";
            connector.Labels.Add(label);
            connector.SourceNode = "NewIdea";
            connector.TargetNode = "Meeting";
            Diagram1.Model.Connectors.Add(connector);
            // This is a handler name given as a string, not code; it must match a function
            // available to the page's script.
            Diagram1.Model.SelectionChange = "selectionchanged";
            Diagram1.EnableContextMenu = false;
            // A 3000 by 3000 page leaves ample room beyond the seeded nodes, which end at x 475.
            Diagram1.PageSettings.PageWidth = 3000;
            Diagram1.PageSettings.PageHeight = 3000;
        }


        private void InitializePalette()
        {
            this.symbolpalette.Height = "100%";
            this.symbolpalette.Width = "250px";
            // Items are shown in 45 by 45 cells, a little larger than the 40 by 40 path nodes
            // built by CreatePathNode.
            symbolpalette.PaletteItemHeight = 45;
            symbolpalette.PaletteItemWidth = 45;
            // Must equal the name passed to the Palette constructor in GenerateBasicShapes, "Basic
            // Shapes", for that palette to be the selected one.
            symbolpalette.SelectedPaletteName = "Basic Shapes";
            symbolpalette.ShowPaletteItemText = false;
            // Ties the palette to the diagram control declared with the ID Diagram1 in the
            // designer file.
            symbolpalette.DiagramId = "Diagram1";

            symbolpalette.Model.Palettes.Add(GenerateBasicShapes());

        }
        /// <summary>
        /// Every shape but ScriptTaskIcon goes through the three-argument CreatePathNode with a
        /// null color, so each gets a white fill, border width 2 and no labels.
        /// </summary>
        public Palette GenerateBasicShapes()
        {
            Palette basicShapePalette = new Palette("Basic Shapes");
            basicShapePalette.Expanded = true;

            // The pieces are joined into one path string; the leading spaces keep each command
            // separate after concatenation.
            BasicShape nodeTriangle = CreatePathNode("Triangle", "M200,10"
                + " L250,190"
                + " L160,210 Z"
            + " M200,10"
                + " L250,190"
                + " L160,210 Z"
            + " M120 0"
                + " L75 200"
                + " L225 200 Z",
                null);
            BasicShape nodecancelboundary = CreatePathNode("cancelboundary", "M30.708,48.876c-10.018,0-18.168-8.15-18.168-18.169s8.15-18.169,18.168-18.169s18.167,8.15,18.167,18.169S40.726,48.876,30.708,48.876z M30.708,13.288c-9.604,0-17.418,7.814-17.418,17.419s7.813,17.419,17.418,17.419c9.604,0,17.417-7.814,17.417-17.419S40.312,13.288,30.708,13.288zM30.709,46.878c-8.916,0-16.17-7.254-16.17-16.171s7.254-16.171,16.17-16.171s16.169,7.254,16.169,16.171S39.625,46.878,30.709,46.878z M30.709,15.286c-8.503,0-15.42,6.918-15.42,15.421s6.917,15.421,15.42,15.421c8.502,0,15.419-6.918,15.419-15.421S39.211,15.286,30.709,15.286zM30.707,61.414L0,30.707L30.707,0l30.708,30.707L30.707,61.414z M1.414,30.707L30.707,60l29.294-29.293L30.707,1.414L1.414,30.707zM23.16,41.914l-3.718-3.717l7.536-7.537L19.5,23.179l3.68-3.679l7.479,7.48l7.481-7.48l3.718,3.717l-7.48,7.481l7.48,7.479l-3.68,3.68l-7.48-7.479L23.16,41.914z M20.503,38.197l2.657,2.656l7.537-7.536l7.48,7.479l2.619-2.619l-7.48-7.479l7.48-7.481l-2.657-2.656l-7.481,7.48l-7.479-7.48l-2.619,2.618l7.479,7.481L20.503,38.197z"
              , null);
            BasicShape nodecompensationboundary = CreatePathNode("compensationboundary", "M30.708,12.413c-10.087,0-18.293,8.207-18.293,18.294s8.206,18.294,18.293,18.294C40.793,49.001,49,40.794,49,30.707S40.793,12.413,30.708,12.413z M30.708,48.001c-9.535,0-17.293-7.758-17.293-17.294s7.758-17.294,17.293-17.294S48,21.171,48,30.707S40.243,48.001,30.708,48.001zM30.708,14.601c-8.88,0-16.105,7.226-16.105,16.106s7.225,16.106,16.105,16.106c8.88,0,16.103-7.226,16.103-16.106S39.587,14.601,30.708,14.601z M30.708,45.813c-8.329,0-15.105-6.776-15.105-15.106s6.776-15.106,15.105-15.106c8.328,0,15.103,6.776,15.103,15.106S39.036,45.813,30.708,45.813zM30.707,0L0,30.707l30.707,30.707l30.708-30.707L30.707,0z M1.414,30.707L30.707,1.414L60,30.707L30.707,60L1.414,30.707zM29.69,24.252l-11.18,6.455l11.18,6.455v-6.007l10.404,6.007v-12.91L29.69,30.259V24.252z M39.094,25.984v9.445l-8.181-4.723L39.094,25.984z M28.69,35.43l-8.18-4.723l8.18-4.723V35.43z"
              , null);
            BasicShape nodeescalationboundary = CreatePathNode("EscalationBoundary", "M30.709,12.413c-10.088,0-18.293,8.207-18.293,18.294s8.205,18.294,18.293,18.294C40.795,49.001,49,40.794,49,30.707S40.795,12.413,30.709,12.413z M30.709,48.001c-9.535,0-17.293-7.758-17.293-17.294s7.758-17.294,17.293-17.294C40.243,13.413,48,21.171,48,30.707S40.243,48.001,30.709,48.001zM30.709,14.462c-8.957,0-16.244,7.287-16.244,16.244c0,8.958,7.287,16.245,16.244,16.245c8.956,0,16.242-7.287,16.242-16.245C46.951,21.749,39.665,14.462,30.709,14.462z M30.709,45.951c-8.406,0-15.244-6.839-15.244-15.245c0-8.405,6.838-15.244,15.244-15.244c8.404,0,15.242,6.839,15.242,15.244C45.951,39.112,39.113,45.951,30.709,45.951zM30.707,0L0,30.707l30.707,30.707l30.709-30.707L30.707,0z M1.414,30.707L30.707,1.414l29.295,29.293L30.707,60L1.414,30.707zM30.709,17.352L19.636,38.964L30.709,27.45l11.072,11.514L30.709,17.352z M22.626,34.772l8.083-15.776l8.082,15.776l-8.082-8.404L22.626,34.772z"
              , null);
            BasicShape nodeerrorEnd = CreatePathNode("errorEnd", "M30.708,49.001c-10.087,0-18.293-8.207-18.293-18.294s8.206-18.294,18.293-18.294C40.794,12.413,49,20.62,49,30.707S40.794,49.001,30.708,49.001z M30.708,13.413c-9.535,0-17.293,7.758-17.293,17.294s7.758,17.294,17.293,17.294S48,40.243,48,30.707S40.243,13.413,30.708,13.413zM30.709,47.003c-8.985,0-16.295-7.311-16.295-16.296s7.31-16.296,16.295-16.296c8.984,0,16.294,7.311,16.294,16.296S39.693,47.003,30.709,47.003z M30.709,15.411c-8.434,0-15.295,6.861-15.295,15.296s6.861,15.296,15.295,15.296s15.294-6.861,15.294-15.296S39.143,15.411,30.709,15.411zM30.707,61.414L0,30.707L30.707,0l30.708,30.707L30.707,61.414z M1.414,30.707L30.707,60l29.294-29.293L30.707,1.414L1.414,30.707z"
              , null);
            BasicShape nodelinkcatching = CreatePathNode("linkcatching", "M30.708,12.413c-10.087,0-18.293,8.207-18.293,18.294s8.206,18.294,18.293,18.294C40.794,49.001,49,40.794,49,30.707S40.794,12.413,30.708,12.413z M30.708,48.001c-9.535,0-17.293-7.758-17.293-17.294s7.758-17.294,17.293-17.294C40.242,13.413,48,21.171,48,30.707S40.242,48.001,30.708,48.001zM30.708,14.089c-9.163,0-16.618,7.455-16.618,16.618s7.455,16.618,16.618,16.618c9.162,0,16.616-7.455,16.616-16.618S39.87,14.089,30.708,14.089z M30.708,46.325c-8.612,0-15.618-7.006-15.618-15.618s7.006-15.618,15.618-15.618c8.61,0,15.616,7.006,15.616,15.618S39.318,46.325,30.708,46.325zM30.707,0L0,30.707l30.707,30.707l30.707-30.707L30.707,0z M1.414,30.707L30.707,1.414L60,30.707L30.707,60L1.414,30.707zM32.853,24.201v3.628H19.141v5.756h13.712v3.628l11.27-6.506L32.853,24.201z M20.141,32.585v-3.756h13.712v-2.896l8.27,4.773l-8.27,4.773v-2.896H20.141z"
              , null);


            // The four-argument overload with identifierLabel set to true gives this node border
            // width 1, a black mainLabel and a small blue identifierLabel.
            Node nodeScriptTaskIcon = CreatePathNode(
                             "ScriptTaskIcon",
                             "M16.495,18.618H1.998l0.571-0.792c1.149-1.595,2.944-4.524,2.868-5.595 c-0.048-0.667-0.724-1.661-1.378-2.622c-0.815-1.198-1.584-2.33-1.584-3.335c0-1.778,3.827-5.545,4.595-6.282l0.145-0.14h14.478 l-0.544,0.785c-1.11,1.601-2.872,4.546-2.872,5.637c0,0.697,0.75,1.8,1.411,2.773c0.762,1.119,1.481,2.178,1.549,3.113 c0.127,1.799-3.806,5.582-4.596,6.323L16.495,18.618z M3.929,17.618h12.169c1.807-1.717,4.206-4.438,4.139-5.387 c-0.048-0.667-0.724-1.661-1.377-2.622c-0.815-1.198-1.585-2.33-1.585-3.335c0-1.361,1.638-4.061,2.524-5.422H7.617 C5.849,2.575,3.474,5.307,3.474,6.274c0,0.697,0.75,1.8,1.412,2.773c0.762,1.119,1.481,2.178,1.548,3.113 C6.532,13.537,4.849,16.248,3.929,17.618z M7.145,13.751h8.903v1.013H7.145V13.751z M16.048,10.441H7.145v1.013h8.903V10.441z M16.048,7.477H7.145V8.49h8.903V7.477z M16.048,4.117H7.145v1.012h8.903V4.117z",
                             "white", true);
            // Overrides the 40 by 40 size and the offset set in CreatePathNode, so this icon is drawn
            // smaller than the other palette items.
            nodeScriptTaskIcon.Width = 30;
            nodeScriptTaskIcon.Height = 30;
            // With a width of 30, the centre at 150,250 makes the box span x 135 to 165 and y 235
            // to 265.
            nodeScriptTaskIcon.OffsetX = 150;
            nodeScriptTaskIcon.OffsetY = 250;

            // Stores 120 and 60 under the plain string keys DropWidth and DropHeight in the node's
            // AddInfo dictionary; any code reading them must use the same spelling.
            nodeScriptTaskIcon.AddInfo = new Dictionary<string, object>()
            {
            {"DropWidth",120},
            {"DropHeight",60},
            };

            // The palette receives the nodes in this order, and the method returns the filled
            // palette to InitializePalette.
            basicShapePalette.AppendChild(nodeTriangle);
            basicShapePalette.AppendChild(nodecancelboundary);
            basicShapePalette.AppendChild(nodecompensationboundary);
            basicShapePalette.AppendChild(nodeescalationboundary);
            basicShapePalette.AppendChild(nodeerrorEnd);
            basicShapePalette.AppendChild(nodeScriptTaskIcon);
            return basicShapePalette;

        }
        /// <summary>
        /// Builds a 40 by 40 path node with border width 1 and a mainLabel, and adds a second
        /// identifierLabel when identifierLabel is true.
        /// </summary>
        private BasicShape CreatePathNode(string name, string pathData, string color, bool identifierLabel)
        {
            BasicShape node = new BasicShape();
            node.Name = name;
            node.Width = 40;
            node.Height = 40;
            // OffsetX and OffsetY are the centre, so half of 40 gives 20 and puts the top-left
            // corner at 0,0 until a caller moves it.
            node.OffsetX = node.Width / 2;
            node.OffsetY = node.Height / 2;
            node.Shape = BasicShapes.Path;
            node.PathData = pathData;
            node.BorderWidth = 1;
            // A null color falls back to white; any other string is used as given.
            node.FillColor = color != null ? color : "white";
            Label label = new Label();
            label.FontColor = "black";
            label.Name = "mainLabel";
            // mainLabel gets a color and name but no text here, so callers that want a caption
            // must set it on the label.
            node.Labels.Add(label);
            if (identifierLabel)
            {

                // The variable is reused for a new Label; the mainLabel already added stays in
                // node.Labels.
                label = new Label();

                // The offset is given as fractions of the node's size: 0.95 of the width and 0.1
                // of the height, near the top-right corner, with text aligned to the left from
                // that point.
                label.Offset = new DiagramPoint(0.95f, 0.1f);
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.TextAlign = Syncfusion.JavaScript.TextAlign.Left;
                label.FontSize = 8;
                label.FontColor = "blue";
                label.Name = "identifierLabel";
                node.Labels.Add(label);
            }
            return node;
        }

        /// <summary>
        /// Same size, centring and fill fallback as the four-argument overload, but with border
        /// width 2 and no labels.
        /// </summary>
        private BasicShape CreatePathNode(string name, string pathData, string color)
        {
            BasicShape node = new BasicShape();
            node.Name = name;
            node.Width = 40;
            node.Height = 40;
            node.OffsetX = node.Width / 2;
            node.OffsetY = node.Height / 2;
            node.Shape = BasicShapes.Path;
            node.PathData = pathData;
            node.FillColor = color != null ? color : "white";
            node.BorderWidth = 2;
            return node;
        }
        /// <summary>
        /// Builds a rectangle of the given size with one text label; position is left to the
        /// caller.
        /// </summary>
        private BasicShape CreateNode(string name, double width, double height, string labelText)
        {
            BasicShape node = new BasicShape();
            node.Name = name;
            node.Width = width;
            node.Height = height;
            node.Shape = BasicShapes.Rectangle;
            Label label = new Label();
            label.Text = labelText;
            // The label name is derived from the node name, e.g. "NewIdea" gives "NewIdea_label",
            // so node names should be unique to keep label names unique.
            label.Name = name + "_label";
            node.Labels.Add(label);
            return node;
        }
        /// <summary>
        /// Adds to Diagram1 a polyline connector between two existing nodes, referring to them by
        /// their Name values.
        /// </summary>
        private void ConnectNode(Node sourceNode, Node targetNode)
        {
            Connector connector = new Connector();
            connector.Name = "line" + Diagram1.Model.Connectors.Count + 1;
            // A fresh segment collection, holding a single polyline segment, replaces whatever
            // segments the connector had.
            connector.Segments = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            Segment segment = new Segment(Segments.Polyline);
            connector.Segments.Add(segment);
            connector.TargetNode = targetNode.Name;
            connector.SourceNode = sourceNode.Name;
            // With no decorator at the target end, the connector is drawn without an arrowhead.
            connector.TargetDecorator.Shape = DecoratorShapes.None;
            Diagram1.Model.Connectors.Add(connector);
        }

    }
}
