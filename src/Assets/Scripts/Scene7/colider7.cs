/*
 * Reacts to physics contacts in a way chosen by the name of the object it sits on, sharing state
 * through GameManager flags and the shared count. A "point3" contact with a tag5 body raises
 * finalpoint for the scene script, and "point4" plays the bird animation and sound. "Claw" and
 * "cliper-1" hand off through p6: the claw's tag7 effects fire only while p6 is set, which
 * cliper-1 does each time it picks a tag1 piece.
 */
using UnityEngine;

public class colider7 : MonoBehaviour {
	public GameObject handle;
	public GameObject dumpSound;
	public GameObject PickerSound;
	public GameObject bird;



	void Start () {
	
	}
	void stopanimator()
	{GetComponent<Animator> ().enabled = false;
	}
	public void throughSnow()
	{
		print ("elsepart");
		GameObject.Find("snowp").GetComponent<ParticleSystem>().Play();
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (transform.name == "point3" && other.gameObject.tag == "tag5") {
			GameManager.Instance.finalpoint = true;
		}

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(transform.name=="Claw")
		{
			if(other.gameObject.tag == "tag7")
			{	if(GameManager.Instance.p6)
				{GameManager.Instance.p6 = false;
					dumpSound.GetComponent<AudioSource> ().Play ();

					print ("tag7");
					handle.GetComponent<Animator> ().enabled = true;
					handle.GetComponent<Animator> ().Play ("clawing");
					GameObject.Find ("snowp").GetComponent<ParticleSystem> ().Play ();
				}
			// Runs on every tag7 entry, whether or not p6 was set, so cliper-1 is ready to pick
			// again.
			GameObject.Find("cliper-1").GetComponent<PolygonCollider2D>().enabled=true;
			}

		}
		if(transform.name == "cliper-1")
		{
			if(other.gameObject.tag == "tag1")
			{	print ("colideractice");
				GameManager.Instance.count ++;

					PickerSound.GetComponent<AudioSource> ().Play ();
				handle.GetComponent<Animator> ().enabled = true;
				GameManager.Instance.p6 = true;
						handle.GetComponent<Animator> ().Play ("clawinghavingobject");

						// At the tenth pickup the claw's collider shuts, count goes back to 0 and
						// that last piece stays active; earlier pieces are hidden.
						if (GameManager.Instance.count >= 10) {
							GetComponent<PolygonCollider2D> ().enabled = false;
							GameManager.Instance.count = 0;
						} else {
							other.gameObject.SetActive (false);
						}

				
			}
		}
		if(transform.name == "point4")
		{
			if (other.gameObject.tag == "tag5")
			{
				bird.GetComponent<Animator>().Play("bird");
				GameObject.Find("birdsound").GetComponent<AudioSource>().Play();
			}
		}
	}
	void Update()
	{
		
	}
	
}
