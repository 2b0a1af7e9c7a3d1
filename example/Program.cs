/*
 * Runs the game scripts on the stub engine. Scenes registers a menu builder and two level builders
 * as build indexes 0 to 2. The top-level code loads the menu, sends messages by name, holds keys,
 * steps and logs numbered checkpoints. Each level load reassigns Barry, Canvas, Ground and End to
 * the new scene's objects, while Menu and Panel keep the menu's.
 */
using System.Reflection;
using UnityEngine;
using static UnityEngine.SceneManagement.SceneManager;
using static Scenes;

Load();
var atLoad = Panel.activeSelf;
Menu.SendMessage("HowToPlay");
Debug.Log($"1. cursor {Cursor.visible}, panel {atLoad}, then {Panel.activeSelf}");
Menu.SendMessage("QuittheGame");
Menu.SendMessage("StarttheGame");
// One log prints two lines, label 3 before label 2; the stub's Application.Quit only sets
// QuitAsked, so StarttheGame still runs.
Debug.Log($"3. quit {Application.QuitAsked}\n2. scene {LoadedScene}");
Input.Held.UnionWith(new[] { KeyCode.LeftArrow, KeyCode.RightArrow });
Step();
Debug.Log($"4. cursor {Cursor.visible}, spin {Barry.GetComponent<Rigidbody2D>().angularVelocity}");
Touch(Barry, Ground);
Step(30);
Debug.Log($"5. failed canvas {Canvas.activeSelf}, cursor {Cursor.visible}");
Canvas.SendMessage("PlayAgain");
Debug.Log($"6. scene {LoadedScene}");
for (var job = 7; job <= 8; job++)
{
    Touch(End, Barry);
    Step(30);
    Debug.Log($"{job}. scene {LoadedScene}, {Barry.transform.position}, {Barry.transform.rotation}");
}

public static class Scenes
{
    public static GameObject Menu, Panel, Barry, Canvas, Ground, End;

    public static void Load()
    {
        BuildSettings = new() { MainMenu, () => Level(false), () => Level(true) };
        LoadScene(0);
    }

    public static void Touch(GameObject trigger, GameObject other) => trigger.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

    private static void Set(object component, params object[] fields)
    {
        for (var i = 0; i < fields.Length; i += 2)
        {
            // fields alternates name and value, e.g. ("loadScene", 1); a name that is not a
            // non-public instance field of the runtime type makes GetField return null, so
            // SetValue throws.
            component.GetType().GetField((string)fields[i], BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, fields[i + 1]);
        }
    }

    private static void MainMenu()
    {
        Menu = new GameObject();
        Panel = new GameObject();
        Set(Menu.AddComponent<StartGame>(), "loadScene", 1, "playPannel", Panel);
    }

    private static void Level(bool last)
    {
        Barry = new GameObject { tag = "Player" };
        Barry.AddComponent<Rigidbody2D>();
        Barry.AddComponent<Collider2D>();
        Canvas = new GameObject();
        Canvas.AddComponent<FailedMenu>();
        // Deactivated before LoadScene's activation pass, so FailedMenu gets no Awake or Start at
        // load.
        Canvas.SetActive(false);
        // Fields are set while the scene is built, before LoadScene sends Awake and Start, so the
        // scripts see them from their first call.
        Set(Barry.AddComponent<PlayerController>(), "Canvas", Canvas);
        Ground = new GameObject { tag = "Ground" };
        Ground.AddComponent<Collider2D>();
        End = new GameObject();
        End.AddComponent<Collider2D>();
        // The ternary runs before ParticleSystem is added, so messages to End reach Collider2D,
        // then the finish script, then ParticleSystem.
        Set(last ? End.AddComponent<Finish>() : End.AddComponent<FinishinGame>(), "FinishEf", End.AddComponent<ParticleSystem>(), last ? "Barry" : "loadScene", last ? Barry.transform : 2);
    }
}
