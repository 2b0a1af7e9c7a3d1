// A plain stand-in for Unity's scene loading, with the part a host drives.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public const float FixedStep = 0.02f;
    public static List<Action> BuildSettings = new();
    public static int LoadedScene;
    internal static float Time;
    internal static List<GameObject> Objects = new();
    internal static List<(float, Component, string)> Invokes = new();
    private static List<GameObject> Active => Objects.Where(o => o.activeSelf).ToList();

    public static void LoadScene(int sceneBuildIndex)
    {
        if (BuildSettings.ElementAtOrDefault(sceneBuildIndex) is not { } build)
        {
            Console.WriteLine($"Error: no scene with build index {sceneBuildIndex}");
            return;
        }
        // This stub loads at once inside the call, whereas Unity's LoadScene completes the load on
        // the next frame.
        Objects.Clear();
        Invokes.Clear();
        LoadedScene = sceneBuildIndex;
        build();
        Active.ForEach(o => o.SetActive(o.activeSelf));
    }

    public static void Step(int count = 1)
    {
        Active.ForEach(o => o.SendMessage("FixedUpdate"));
        Time += FixedStep;
        foreach (var due in Invokes.Where(p => p.Item1 <= Time).ToList())
        {
            if (Invokes.Remove(due))
            {
                due.Item2.Call(due.Item3);
            }
        }
        if (count > 1)
        {
            Step(count - 1);
        }
    }
}
