// Stand-in for the host program that loads draw methods; its road builder draws nothing, it only prints a line.
namespace MainFormWithIterface;

public interface IDrawMethod
{
    (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
}

public static class BuildRoadExtension
{
    public static void BuildRoad(this IDrawMethod method, List<ulong> tempIds) =>
        Console.WriteLine("BuildRoad: " + string.Join(", ", method.DrawMethod().Item1));
}
