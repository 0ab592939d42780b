/*
 * Drags a body toward the pointer. Press and drag set flags and a world-space target, and
 * FixedUpdate moves rd part of the way there each physics step. On release the sound stops and rd,
 * rd1 and rd2 have their velocities zeroed, and FixedUpdate repeats this while ups stays set.
 */
using UnityEngine;
using UnityEngine.UI;

public class drag4 : MonoBehaviour {
	public Rigidbody2D rd, rd1, rd2;
	public Vector3 gameObjectSreenPoint;
	public Vector3 mousePreviousLocation;
	public Vector3 mouseCurLocation;
	public float topSpeed = 3;
	bool dragging;
	bool ups;

	public Vector3 force,objectCurrentPosition,objectTargetPosition;
	public GameObject LifterSound;

	void OnMouseDown() {
		if (LifterSound.GetComponent<AudioSource> ().isPlaying == false) {
			LifterSound.GetComponent<AudioSource> ().Play ();
		}
		dragging = true;
		ups = false;
		gameObjectSreenPoint = Camera.main.WorldToScreenPoint(transform.position);
		mousePreviousLocation = new Vector3 (Input.mousePosition.x,Input.mousePosition.y,gameObjectSreenPoint.z);
	}

	void OnMouseDrag() {
		dragging = true;
		ups = false;
		Vector3 mousePos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = 0;
		force = mousePos;
	}

	public void OnMouseUp() {
		dragging = false;
		ups = true;
		LifterSound.GetComponent<AudioSource> ().Stop ();
		rd.velocity = Vector3.zero;
		rd1.velocity = Vector3.zero;
		rd2.velocity = Vector3.zero;
	}
	public void FixedUpdate(){
		
		if (dragging) {
				// Lerp with t equal to fixedDeltaTime (0.02 at the default step) covers about 2%
				// of the remaining distance per step.
				rd.MovePosition(Vector3.Lerp(transform.position,force,Time.fixedDeltaTime));
		}else if(ups){
			rd1.velocity = Vector3.zero;
			rd2.velocity = Vector3.zero;
			rd.velocity = Vector3.zero;
		}
	}
}
