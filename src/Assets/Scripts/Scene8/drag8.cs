/*
 * Makes a sprite draggable with the mouse and raises down, move and up events for listeners. Each
 * grab bumps the shared StaticVariables.sortNumber so the sprite draws on top. Dragging clamps the
 * position to per-object ranges. On release, a tag2 item is detached from its hinge and handed to
 * scene8.PullRope, and other items drop onto the ground found by a downward raycast. Trigger
 * callbacks record contact with named objects and whether the sprite currently overlaps the
 * ground.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class drag8 : MonoBehaviour {

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	public ParticleSystem particles;
	Vector3 screenPoint;
	Vector3 offset;
	public AudioSource audios;
	public Vector3 MousePosition;
	public Transform PositionForArrow;
	public bool collidedWithTable = false;
	public bool collidedWithBathTubLeft = false;
	public bool collidedWithStool = false;
	public int Sort ;
	public GameObject temp;
	bool isInGround = false;
	Vector3 lastPosAtG = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        // GetComponentInChildren checks this GameObject first, so this resolves to the object's
        // own Transform.
        PositionForArrow = GetComponentInChildren<Transform>();
        Sort = GetComponent<SpriteRenderer>().sortingOrder;//for backing up sort number
		MousePosition = transform.position;
       

    }

    // Update is called once per frame
    void Update()
    {



    }

    void OnMouseDown()
    {
        // screenPoint keeps its default, so the z passed is 0. The offset preserves the grab
        // point, so the sprite doesn't jump to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


        // The counter is shared, so the sprite grabbed most recently draws above all the others;
        // ResetAll returns it to 15.
        StaticVariables.sortNumber++;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = StaticVariables.sortNumber;

		// A tag2 item hangs from a chain: the hinge is switched off, the chain object is
		// remembered in temp for PullRope, and only the z rotation is kept.
		if (transform.tag== "tag2")
         {
             gameObject.GetComponent<HingeJoint2D>().enabled=false;
             temp = gameObject.GetComponent<HingeJoint2D>().connectedBody.gameObject;
            gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z));
         }
		MousePosition = transform.position;
        
        if(ActionDownEvent != null) ActionDownEvent();
    }

    void OnMouseDrag()
    {
        Vector3 touchPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

         Vector3 p = Camera.main.ScreenToWorldPoint(touchPos) + offset;
         gameObject.transform.position = new Vector3(p.x, p.y, 0);
         gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
        if (gameObject.name == "watch")
        {
            float x = Mathf.Clamp(p.x, -1.74f, 3.47f);
            // Min and max are equal, so the watch slides only along x at y 2.11.
            float y = Mathf.Clamp(p.y, 2.11f, 2.11f);
            gameObject.transform.position = new Vector3(x, y, -.01f);
        }
        else if (transform.tag == "tag2")
        {
            gameObject.transform.position = new Vector3(Mathf.Clamp(p.x, -4.7f, 4.7f), Mathf.Clamp(p.y, -3.7f, 3.01f), 0f);
        }
        else
        {
            float x = Mathf.Clamp(p.x, -4.53f, 31.94f);
            float y = Mathf.Clamp(p.y, -3.43f, 3.43f);
            gameObject.transform.position = new Vector3(x, y, -.01f);
        }

        // Records the last dragged point for the ground check on release.
        lastPosAtG = gameObject.transform.position;

        if (ActionMoveEvent != null) ActionMoveEvent();
    }


    void OnMouseUp()//mouse button release
	{
        Cursor.visible = true;
        if (ActionUpEvent != null) ActionUpEvent();
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = StaticVariables.sortNumber;






		if (name == "light") {
		} else if (name == "poster") {

		} else if (transform.tag == "tag2") {


			// Untagging stops later grabs from taking the hinge branch. Removing the hinge and
			// body leaves the item free-standing, and scene8 then raises the chain and spawns a
			// replacement.
			transform.tag = "Untagged";
			Destroy (gameObject.GetComponent<HingeJoint2D> ());
			Destroy (gameObject.GetComponent<Rigidbody2D> ());
            GameObject.Find("particles").GetComponent<sounding>().all_sound();
            GameObject.Find("scene8").GetComponent<scene8>().PullRope(temp);
		}
		else
		{
			// Casts straight down from the object and acts on the first hit named ground in the
			// returned array.
			RaycastHit2D[] hits = Physics2D.RaycastAll(PositionForArrow.position, -Vector2.up);
			for (int i = 0; i < hits.Length; i++)
			{
				if (hits[i].collider.name == "ground")
				{
                    

					// While the sprite still overlaps the ground trigger it stays at its last
					// dragged point, which is where it was released.
					if (isInGround)
					{
						transform.position = new Vector3(lastPosAtG.x, lastPosAtG.y, -0.01f);
						break;
					}

					Transform ground = hits[i].collider.transform.GetChild(0);
					print(hits[i].collider.transform.position.y);
					// Rests the sprite on the ground's first child by placing its centre half its
					// height above that child. For a child at y -3 and a height of 2, y becomes
					// -2.
					gameObject.transform.position = new Vector3(transform.position.x, ground.position.y + (gameObject.GetComponent<SpriteRenderer>().bounds.size.y / 2f), -.01f);
                    print("yes");

                    break;

				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
        if (other.name == "table")
        {
			// These flags are only ever set here, never cleared.
			collidedWithTable = true;
        }
        if (other.name=="bathtubleft")
        {
			collidedWithBathTubLeft = true;
        }
        if(other.name=="stool")
        {
			collidedWithStool = true;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
		if (other.name=="ground")
        {
            Debug.Log("---------------------");
            isInGround = true;
        }
    }
	void OnTriggerExit2D(Collider2D other)
	{
        if (other.name == "ground")
		{
            Debug.Log("---------------------");
            isInGround = false;
        }
	}
}
