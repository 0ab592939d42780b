/*
 * Tracks the target's x each frame, keeping its own y and z.
 */
using UnityEngine;

public class CamerFollow : MonoBehaviour {

	public Transform target;

	void Update () {
		transform.position = new Vector3 (target.position.x, transform.position.y, transform.position.z);
	}
}
