/*
 * xUnit tests that drive the game scripts through the stub engine. The constructor runs before
 * each test: it resets the cursor and the held keys and loads the menu. Each test then sends
 * messages, touches triggers and steps, asserting the scene index, object state and Barry's pose.
 */
using UnityEngine;
using static UnityEngine.SceneManagement.SceneManager;
using Xunit;
using static Scenes;

public class GameTests
{
    public GameTests()
    {
        // Static state outlives each test instance; QuitAsked and the stub's Time are not reset
        // here.
        Cursor.visible = false;
        Input.Held.Clear();
        Load();
    }

    [Fact]
    public void MainMenu()
    {
        Assert.True(Cursor.visible && !Panel.activeSelf);
        Menu.SendMessage("HowToPlay");
        Assert.True(Panel.activeSelf);
        Menu.SendMessage("BacktoMenuFromHowToPlay");
        Menu.SendMessage("QuittheGame");
        Assert.True(Application.QuitAsked && !Panel.activeSelf);
        Menu.SendMessage("StarttheGame");
        Assert.Equal(1, LoadedScene);
    }

    [Fact]
    public void PlayerSteersAndCrashes()
    {
        LoadScene(2);
        Assert.False(Cursor.visible);
        Input.Held.UnionWith(new[] { KeyCode.LeftArrow, KeyCode.RightArrow });
        Step();
        Input.Held.Remove(KeyCode.LeftArrow);
        Step(2);
        // AddTorque adds torque × 0.02, so if the first step, with both keys held, adds nothing,
        // each right-only step must add −0.2.
        Assert.Equal(-0.4f, Barry.GetComponent<Rigidbody2D>().angularVelocity, 3);
        Touch(Barry, End);
        Step(20);
        Touch(Barry, Ground);
        Step(20);
        Assert.False(Canvas.activeSelf);
        // The canvas must appear between 20 and 30 steps after the crash.
        Step(10);
        Assert.True(Canvas.activeSelf && Cursor.visible);
        Canvas.SendMessage("PlayAgain");
        Assert.Equal(1, LoadedScene);
        // Canvas now names the inactive canvas of the scene that PlayAgain loaded; SendMessage
        // still reaches it.
        Canvas.SendMessage("BackToMenu");
        Assert.Equal(0, LoadedScene);
    }

    [Fact]
    public void Finishes()
    {
        LoadScene(1);
        Touch(End, Ground);
        Step(30);
        Assert.Equal(1, LoadedScene);
        Touch(End, Barry);
        Assert.True(End.GetComponent<ParticleSystem>().isPlaying);
        Step(30);
        Touch(End, Barry);
        Step(30);
        Assert.Equal(2, LoadedScene);
        Assert.Equal(new Vector3(-16.47f, 21.22f, 0), Barry.transform.position);
        Assert.Equal(Quaternion.Euler(0, 0, -58), Barry.transform.rotation);
    }
}
