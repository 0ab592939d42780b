/*
 * Lets the player drag an object with the mouse, keeping it at z 0 and raising optional events on
 * press, move and release. Items tagged tag2 get extra handling. Pressing frees them from the
 * chain hinge and has scene6 pull the rope up, dragging clamps them to a fixed box, and releasing
 * reopens the grinder's collider so colider6 can take them.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
public class drag6 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void OnMouseDown()
	{
		
		// Storing the offset keeps the grab point under the cursor instead of snapping the
		// object's centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (transform.tag == "tag2") {
			GetComponent<HingeJoint2D> ().enabled = false;
			gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, transform.rotation.eulerAngles.z));
			GameObject.Find ("scene6").GetComponent<scene6> ().PullRope ();
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
		if (transform.tag == "tag2") {
			// Clamps after the unclamped move; a cursor at x -20 leaves the item at x -23.4.
			gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x,-29.4f, -23.4f), Mathf.Clamp(curPosition.y,-4.6f,0.19f) ,   0);
		}

		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		if (transform.tag == "tag2") {
			gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x,-29.4f, -23.4f), Mathf.Clamp(curPosition.y,-4.6f,0.19f) ,   0);
		}
		Cursor.visible = true;
		if (transform.tag == "tag2") {
			GameObject.Find ("grinder").GetComponent<PolygonCollider2D>().enabled=true;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
