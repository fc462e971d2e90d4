// Stand-in for the CAD program's plug-in API: it keeps the drawing in memory.
using System.Runtime.CompilerServices;

namespace Mrx.Plugin;

public record struct Point(double x, double y, double z)
{
    public double x = x, y = y, z = z;
}

public record Pline(Point[] Points, bool Closed, Dictionary<string, string> XData);

public static class Drawing
{
    public static readonly Dictionary<ulong, Pline> Plines = new();
}

public static class CCreateObject
{
    public static ulong CreatePline(ref Point first, int count, bool closed)
    {
        var points = new Point[count];
        for (int i = 0; i < count; i++) points[i] = Unsafe.Add(ref first, i);
        ulong id = (ulong)Drawing.Plines.Count + 1;
        Drawing.Plines[id] = new Pline(points, closed, new());
        return id;
    }

    public static void ObjectTransform_Z(ulong id, double angle)
    {
        double cos = Math.Cos(angle), sin = Math.Sin(angle);
        foreach (ref Point p in Drawing.Plines[id].Points.AsSpan())
            (p.x, p.y) = (p.x * cos - p.y * sin, p.x * sin + p.y * cos);
    }

    public static void ObjectMove(ulong id, Point from, Point to)
    {
        foreach (ref Point p in Drawing.Plines[id].Points.AsSpan())
            (p.x, p.y, p.z) = (p.x + to.x - from.x, p.y + to.y - from.y, p.z + to.z - from.z);
    }
}

public static class Tools
{
    public static void AddXData(ulong id, string key, string value) => Drawing.Plines[id].XData[key] = value;
}
