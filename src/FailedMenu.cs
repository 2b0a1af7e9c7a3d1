using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Build indices are fixed here: 1 retries the first level, 0 returns to the main menu.
/// </summary>
public class FailedMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = true;
    }
    public void PlayAgain()
    {
        SceneManager.LoadScene(1);
 
    }

    public void BackToMenu()
    {
        SceneManager.LoadScene(0);
    }
}
