/*
 * Reloads the Level01 scene one second after anything enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Finish : MonoBehaviour {
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other);
        Invoke("Reset", 1);
    }
    void Reset()
    {
        SceneManager.LoadScene("Level01");
    }
}
