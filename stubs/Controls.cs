// Stand-in for the Syncfusion server-side web controls, which no registry serves: only the
// members that src/ uses. Each control writes its model into the page as the init call of the
// real client widget (npm package syncfusion-javascript), in the camelCase JSON that it reads.
using System.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;

namespace Syncfusion.JavaScript.Web
{
    public abstract class WidgetControl<TModel> : Control where TModel : new()
    {
        // AddInfo keys stay as they are; enum values become lower-case strings.
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            Converters = { new StringEnumConverter(new CamelCaseNamingStrategy()) },
            NullValueHandling = NullValueHandling.Ignore,
        };

        readonly string widget;

        protected WidgetControl(string widget) { this.widget = widget; }

        public TModel Model { get; } = new TModel();

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"{0}\"></div><script>$(function () {{ $(\"#{0}\").{1}({2}); }});</script>",
                ClientID, widget, JsonConvert.SerializeObject(Model, Settings));
        }
    }

    public class Diagram : WidgetControl<DiagramProperties>
    {
        public Diagram() : base("ejDiagram") { }
        public string Height { get => Model.Height; set => Model.Height = value; }
        public bool? EnableContextMenu { get => Model.EnableContextMenu; set => Model.EnableContextMenu = value; }
        public PageSettings PageSettings => Model.PageSettings;
    }

    public class SymbolPalette : WidgetControl<SymbolPaletteProperties>
    {
        public SymbolPalette() : base("ejSymbolPalette") { }
        public string Width { get => Model.Width; set => Model.Width = value; }
        public string Height { get => Model.Height; set => Model.Height = value; }
        public double? PaletteItemWidth { get => Model.PaletteItemWidth; set => Model.PaletteItemWidth = value; }
        public double? PaletteItemHeight { get => Model.PaletteItemHeight; set => Model.PaletteItemHeight = value; }
        public string SelectedPaletteName { get => Model.SelectedPaletteName; set => Model.SelectedPaletteName = value; }
        public bool? ShowPaletteItemText { get => Model.ShowPaletteItemText; set => Model.ShowPaletteItemText = value; }
        public string DiagramId { get => Model.DiagramId; set => Model.DiagramId = value; }
    }
}
