/*
 * This mirrors the left spring: on player contact it sets the push leftward to velo + maxVelo/2.
 * It follows on the player's right while they touch, then moves back to its start.
 */
using UnityEngine;

public class RightSpring : MonoBehaviour
{
    Vector2 Default;
    GameObject Player;
    bool isColliding;

    // Start is called before the first frame update
    void Start()
    {
        Default = transform.position;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            PlayerController player = other.GetComponent<PlayerController>();

            // With velo 2 and maxVelo 10 this gives (-7, 0, 0), later scaled by velo.
            Vector3 force = new Vector3(-1 * (player.velo + player.maxVelo / 2), 0, 0);

            player.SetForce(force);

            Player = other.gameObject;
            isColliding = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Any collider leaving clears the flag, not only the player.
        isColliding = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isColliding == true)
        {
            // Sits one player-scale width right of the player.
            transform.position = new Vector2(Player.transform.position.x + Player.transform.localScale.x, transform.position.y);
        }
        else if (transform.position.x > Default.x)
        {
            // Moves back at 1 unit per second and may undershoot Default by one frame's step.
            transform.position -= new Vector3(1 * Time.deltaTime, 0, 0);
        }
    }
}
