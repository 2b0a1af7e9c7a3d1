/*
 * When an object tagged Player enters this trigger, it plays the finish effect and, after
 * loadDelay seconds, loads the scene whose build index is loadScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinishinGame : MonoBehaviour
{
    [SerializeField] private ParticleSystem FinishEf;
    [SerializeField] private float loadDelay = 0.5f;
    [SerializeField] private int loadScene;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            FinishEf.Play();
            Debug.Log("You have finished");
            Invoke("NewScene", loadDelay);
        }
        
    }

    private void NewScene()
    {
       
        SceneManager.LoadScene(loadScene);
        
        

    }
}
