// Through the real host: start.sh serves the page on 127.0.0.1, and each test reads the models that
// the controls write into it as the client widgets' init calls.
const { test, before, after } = require("node:test");
const assert = require("node:assert");
const { spawn } = require("node:child_process");
const path = require("node:path");

const base = "http://127.0.0.1:8089/";
let host, page;

async function fetchText(url) {
    const response = await fetch(base + url);
    assert.strictEqual(response.status, 200, url);
    return response.text();
}

function model(widget) {
    const start = page.indexOf(widget + "(") + widget.length + 1;
    return JSON.parse(page.slice(start, page.indexOf("); });</script>", start)));
}

before(async () => {
    host = spawn(path.join(__dirname, "..", "start.sh"), { env: { ...process.env, PORT: "8089" }, stdio: "inherit", detached: true });
    for (let i = 0; !page; i++) {
        assert.strictEqual(host.exitCode, null, "start.sh ended");
        assert.ok(i < 180, "the page never answered");
        page = await fetchText("BPMNShapes.aspx").catch(() => new Promise(done => setTimeout(done, 1000)));
    }
});

after(() => process.kill(-host.pid));

test("the diagram holds two boxes joined by Flow", async () => {
    const diagram = model("ejDiagram");
    assert.deepStrictEqual(diagram.nodes, [
        { shape: "rectangle", name: "NewIdea", width: 150, height: 60, offsetX: 200, offsetY: 100, labels: [{ name: "NewIdea_label", text: "Manager" }] },
        { shape: "rectangle", name: "Meeting", width: 150, height: 60, offsetX: 400, offsetY: 100, labels: [{ name: "Meeting_label", text: "ProjectManager" }] },
    ]);
    assert.deepStrictEqual(diagram.connectors, [{ name: "samsa", labels: [{ text: "Flow" }], sourceNode: "NewIdea", targetNode: "Meeting", targetDecorator: {} }]);
    assert.deepStrictEqual(diagram.pageSettings, { pageWidth: 3000, pageHeight: 3000 });
    assert.strictEqual(diagram.enableContextMenu, false);
    for (const [, asset] of page.matchAll(/(?:src|href)="(node_modules\/[^"]+)"/g)) await fetchText(asset);
});

test("selection changes reach the page's function", () => {
    assert.strictEqual(model("ejDiagram").selectionChange, "selectionchanged");
    assert.match(page, /function selectionchanged\(/);
});

test("the palette lists six icons for the diagram", () => {
    const { palettes, ...settings } = model("ejSymbolPalette");
    assert.deepStrictEqual(settings, { width: "250px", height: "100%", paletteItemWidth: 45, paletteItemHeight: 45,
        selectedPaletteName: "Basic Shapes", showPaletteItemText: false, diagramId: "Diagram1" });
    assert.deepStrictEqual(palettes.map(p => [p.name, p.expanded]), [["Basic Shapes", true]]);
    assert.deepStrictEqual(palettes[0].items.map(item => item.name),
        ["Triangle", "cancelboundary", "compensationboundary", "EscalationBoundary", "errorEnd", "ScriptTaskIcon"]);
});

test("palette items follow their CreatePathNode overload", () => {
    const items = model("ejSymbolPalette").palettes[0].items;
    for (const { shape, width, height, offsetX, offsetY, borderWidth, fillColor, labels } of items.slice(0, 5))
        assert.deepStrictEqual({ shape, width, height, offsetX, offsetY, borderWidth, fillColor, labels },
            { shape: "path", width: 40, height: 40, offsetX: 20, offsetY: 20, borderWidth: 2, fillColor: "white", labels: [] });
    const { pathData, ...scriptTask } = items[5];
    assert.deepStrictEqual(scriptTask, {
        shape: "path", fillColor: "white", borderWidth: 1, name: "ScriptTaskIcon", width: 30, height: 30, offsetX: 150, offsetY: 250,
        labels: [
            { name: "mainLabel", fontColor: "black" },
            { name: "identifierLabel", fontColor: "blue", fontSize: 8, offset: { x: 0.95, y: 0.1 }, horizontalAlignment: "left", textAlign: "left" },
        ],
        addInfo: { DropWidth: 120, DropHeight: 60 },
    });
});
