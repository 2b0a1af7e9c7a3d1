/*
 * When an object tagged Player enters this trigger, it plays the finish effect and, after
 * loadDelay seconds, resets the Barry transform to a fixed position and rotation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Finish : MonoBehaviour
{
    [SerializeField] private ParticleSystem FinishEf;
    [SerializeField] private float loadDelay = 0.5f;
    [SerializeField] private int loadScene;

   [SerializeField] private Transform Barry;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            FinishEf.Play();
            Debug.Log("You have finished");
            // NewScene is looked up by its string name, so renaming that method breaks this
            // delayed call.
            Invoke("NewScene", loadDelay);
        }
        
    }

    private void NewScene()
    {
       
        Barry.position = new Vector3(-16.47f, 21.22f, 0);
        Barry.rotation = Quaternion.Euler(0, 0, -58);

    }
}
