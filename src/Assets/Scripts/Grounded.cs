/*
 * Trigger zone that sets isGrounded on a Player-tagged object's PlayerController while it overlaps
 * and clears it on exit, so jumping is only allowed inside the zone.
 */
using UnityEngine;

public class Grounded : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            PlayerController player = other.GetComponent<PlayerController>();
            player.isGrounded = true;
        }
    }
    
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            PlayerController player = other.GetComponent<PlayerController>();
            player.isGrounded = false;
        }
    }
}
