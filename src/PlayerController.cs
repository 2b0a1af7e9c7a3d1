/*
 * Turns the attached Rigidbody2D with the arrow keys and, after it touches a trigger tagged
 * Ground, shows the Canvas object once loadDelay seconds have passed.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    [SerializeField] private float loadDelay = 0.5f;
    [SerializeField] private GameObject Canvas; 

    private float newtorqueAmount;

    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
        rb = GetComponent<Rigidbody2D>(); // Rb koji stavljamo na manipulated object, on treba da se specificira
        newtorqueAmount = 20f;
    }

    /// <summary>
    /// Torque is added once per physics step, so the turning force does not depend on the frame
    /// rate.
    /// </summary>
    void FixedUpdate()
    {
        // Left arrow is checked first, so holding both keys applies only the positive,
        // counter-clockwise torque.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            
            rb.AddTorque(newtorqueAmount);
           
        }
        else if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddTorque(-newtorqueAmount);
            
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Ground")
        {
            Debug.Log("ouch , My Head!");
            Invoke("NewScene", loadDelay);
        }
        
    }

    private void NewScene()
    {
        Canvas.SetActive(true);

    }
}
