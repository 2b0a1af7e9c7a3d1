/*
 * Menu actions that load the scene at build index loadScene, quit the application, or show and
 * hide the how-to-play panel, with isActive tracking whether that panel is open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    [SerializeField]  private int loadScene;
    [SerializeField] private GameObject playPannel;
    private bool isActive;

    private void Awake()
    {
        Cursor.visible = true;
        // isActive is not serialized and starts false on each scene load, so the panel is always
        // hidden when the menu opens.
        if (isActive == false)
        {
            playPannel.SetActive(false);
        }
        else
        {
            playPannel.SetActive(true);
        }
    }

    public void StarttheGame()
    {
        SceneManager.LoadScene(loadScene);
    }

    public void QuittheGame()
    {
        Application.Quit();
        Debug.Log("You have quited game");
    }
    public void HowToPlay()
    {
        playPannel.SetActive(true);
        isActive = true;
    }

    public void BacktoMenuFromHowToPlay()
    {
        playPannel.SetActive(false);
        isActive = false;
    }
}
