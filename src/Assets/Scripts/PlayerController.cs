/*
 * Pushes the player with a stored force every frame and caps its speed at maxVelo. It jumps on the
 * Jump button only while Grounded has set isGrounded.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float startForce;

    public float velo;
    public float maxVelo;

    public float jumpForce;

    public bool isGrounded;

    Rigidbody2D rb;

    /// <summary>
    /// Direction and strength of the push applied each frame, which the springs replace through
    /// SetForce.
    /// </summary>
    Vector3 force;


    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        force = new Vector3(startForce, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        rb.AddForce(force*velo);
        // ClampMagnitude limits the whole velocity vector, so running and jumping share one
        // maxVelo cap.
        rb.velocity = Vector2.ClampMagnitude(rb.velocity, maxVelo);
        if(Input.GetButtonDown("Jump")==true && isGrounded == true)
        {
            Jump();
        }
    }

    void Jump()
    {
        rb.AddForce(new Vector3(0, 100 * jumpForce, 0));
    }

    public void SetForce(Vector3 setforce)
    {
        force = setforce;
    }
}
