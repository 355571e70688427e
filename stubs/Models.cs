// Stand-in for the Syncfusion server-side diagram models, which no registry serves: only the
// types, members and enum values that src/ uses. Unset values stay null and are left out of the
// page, so the client widget keeps its own defaults for them.
using System.Collections.Generic;

namespace Syncfusion.JavaScript
{
    public enum TextAlign { Left }
}

namespace Syncfusion.JavaScript.DataVisualization.DiagramEnums
{
    public enum BasicShapes { Rectangle, Path }
    public enum HorizontalAlignment { Left }
    public enum DecoratorShapes { None }
    public enum Segments { Polyline }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Collections
{
    public class Collection : List<object> { }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Diagram
{
    using Syncfusion.JavaScript.DataVisualization.DiagramEnums;
    using Syncfusion.JavaScript.DataVisualization.Models.Collections;

    public class DiagramProperties
    {
        public string Height { get; set; }
        public Collection Nodes { get; } = new Collection();
        public Collection Connectors { get; } = new Collection();
        public string SelectionChange { get; set; }
        public bool? EnableContextMenu { get; set; }
        public PageSettings PageSettings { get; } = new PageSettings();
    }

    public class PageSettings
    {
        public double? PageWidth { get; set; }
        public double? PageHeight { get; set; }
    }

    public class SymbolPaletteProperties
    {
        public string Width { get; set; }
        public string Height { get; set; }
        public double? PaletteItemWidth { get; set; }
        public double? PaletteItemHeight { get; set; }
        public string SelectedPaletteName { get; set; }
        public bool? ShowPaletteItemText { get; set; }
        public string DiagramId { get; set; }
        public Collection Palettes { get; } = new Collection();
    }

    public class Palette
    {
        public Palette(string name) { Name = name; }
        public string Name { get; set; }
        public bool? Expanded { get; set; }
        public Collection Items { get; } = new Collection();
        public void AppendChild(Node node) { Items.Add(node); }
    }

    public class Node
    {
        public string Name { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public double? OffsetX { get; set; }
        public double? OffsetY { get; set; }
        public Collection Labels { get; } = new Collection();
        public Dictionary<string, object> AddInfo { get; set; }
    }

    public class BasicShape : Node
    {
        public BasicShapes? Shape { get; set; }
        public string PathData { get; set; }
        public string FillColor { get; set; }
        public double? BorderWidth { get; set; }
    }

    public class Label
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string FontColor { get; set; }
        public double? FontSize { get; set; }
        public DiagramPoint Offset { get; set; }
        public HorizontalAlignment? HorizontalAlignment { get; set; }
        public TextAlign? TextAlign { get; set; }
    }

    public class DiagramPoint
    {
        public DiagramPoint(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class Connector
    {
        public string Name { get; set; }
        public Collection Labels { get; } = new Collection();
        public string SourceNode { get; set; }
        public string TargetNode { get; set; }
        public Collection Segments { get; set; }
        public Decorator TargetDecorator { get; } = new Decorator();
    }

    public class Decorator
    {
        public DecoratorShapes? Shape { get; set; }
    }

    public class Segment
    {
        public Segment(Segments type) { Type = type; }
        public Segments Type { get; set; }
    }
}
