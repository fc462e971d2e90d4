/*
 * Runs the action that DrawMethod_FBDQz's DrawMethod returns and checks what it leaves in the
 * static Drawing.Plines store. With a full set of sizes, it should draw one closed outline of
 * eight points and copy each text and size entry onto it as XData. With no sizes, it should draw
 * nothing and only reach the road builder. Both tests share Drawing.Plines, so they check ids and
 * counts rather than the store's contents as a whole.
 */
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// Builds a fresh dictionary on each call, because the second test removes a key from its copy.
    /// </summary>
    static Dictionary<string, double> Sizes() => new()
    {
        ["B1"] = 1, ["B2"] = 2, ["DQH"] = 3, ["H1"] = 0.5, ["Q1"] = 0.25, ["Q2"] = 0.75, ["QZH"] = 4,
        ["W1"] = 5, ["x"] = 10, ["y"] = 20, ["z"] = 30, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90,
    };

    [Fact]
    public void DrawsTheMirroredTurnedAndMovedOutline()
    {
        var (keys, draw) = new DrawMethod_FBDQz.DrawMethod_FBDQz().DrawMethod();
        var sizes = Sizes();
        var ids = new List<ulong>();
        draw(new() { ["name"] = "pier 1" }, sizes, ids);

        Assert.Equal(new[] { "FBDQz" }, keys);
        Pline pline = Drawing.Plines[Assert.Single(ids)];
        Assert.True(pline.Closed);
        Assert.Equal(8, pline.Points.Length);
        // A turn of π/2 + 90° − π/2 takes mirrored (−7, 0) to (0, −7), then + (10, 20, 30).
        Assert.Equal(new Point(10, 13, 22.5), pline.Points[4]);
        Assert.Equal(new Point(10, 17, 22.5), pline.Points[5]);
        Assert.Equal("pier 1", pline.XData["name"]);
        // Each size is stored as its ToString text under its own key, alongside the text entries.
        foreach (var item in sizes) Assert.Equal(item.Value.ToString(), pline.XData[item.Key]);
    }

    [Fact]
    public void HandsOverToTheRoadBuilderOnlyWithNoSizeValues()
    {
        var (_, draw) = new DrawMethod_FBDQz.DrawMethod_FBDQz().DrawMethod();
        // Count taken beforehand because the first test may already have added polylines to the
        // shared store.
        int drawn = Drawing.Plines.Count;
        var ids = new List<ulong>();
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // Captures console output, where the road builder writes its line; the original writer is
        // restored before the asserts.
        Console.SetOut(output);
        draw(new(), new(), ids);
        Console.SetOut(console);

        Assert.Contains("BuildRoad: FBDQz", output.ToString());
        Assert.Empty(ids);
        Assert.Equal(drawn, Drawing.Plines.Count);

        var sizes = Sizes();
        sizes.Remove("右偏角");
        // With only 右偏角 missing, the action throws instead of handing over, so a partial set of
        // sizes is not treated like an empty one.
        Assert.Throws<KeyNotFoundException>(() => draw(new(), sizes, ids));
    }
}
