#:project ../src
// Does the host's part: runs the draw method's action for the key given and prints what it drew.
using Mrx.Plugin;

var (keys, draw) = new DrawMethod_FBDQz.DrawMethod_FBDQz().DrawMethod();
if (args.Length == 0 || !keys.Contains(args[0])) return;

var text = new Dictionary<string, string>();
var sizes = new Dictionary<string, double>();
foreach (string[] pair in args.Skip(1).Select(arg => arg.Split('=', 2)))
{
    if (double.TryParse(pair[1], out double value)) sizes[pair[0]] = value;
    else text[pair[0]] = pair[1];
}

var ids = new List<ulong>();
draw(text, sizes, ids);
foreach (ulong id in ids)
{
    Pline pline = Drawing.Plines[id];
    Console.WriteLine($"{id}: closed={pline.Closed}");
    foreach (Point point in pline.Points) Console.WriteLine("  " + point);
    foreach (var item in pline.XData) Console.WriteLine($"  {item.Key}={item.Value}");
}
