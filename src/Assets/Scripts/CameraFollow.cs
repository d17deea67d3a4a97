/*
 * Keeps the camera trailing the player at the offset it had at start, easing toward that point
 * each physics step.
 */
using UnityEngine;


	public class CameraFollow : MonoBehaviour {

        public Transform Player;
		public float SmoothAmount;
		Vector3 offset;
	
        void Start()
        {
			offset = transform.position - Player.transform.position;
		}

        void FixedUpdate()
        {

            // Target z is 0 plus offset.z, so the camera's depth never follows the player's z.
            Vector3 targetPosition = new Vector3(Player.position.x, Player.position.y, 0) + offset;

            transform.position = Vector3.Lerp(transform.position, targetPosition, SmoothAmount * Time.deltaTime);
            print(transform.position.z);
        }
	}
