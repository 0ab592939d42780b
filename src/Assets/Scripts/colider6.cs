/*
 * Handles trigger entries for the grinder, the dumper and any tag5 object, driving the snow-making
 * cycle through GameManager flags. The grinder takes one dragged tag2 item at a time. It strips
 * the item's drag and physics and jumps it onto the machine. It runs the machine and snow emitter
 * while the item sinks for 5 seconds, then destroys it and sets p4 so the scene spawns the next
 * item. The dumper counts tag1 snow pieces and shows matching truck-load sprites.
 */
using UnityEngine;
using DG.Tweening;

public class colider6 : MonoBehaviour {
	
	public GameObject GrinderSound;
		
	void OnTriggerEnter2D(Collider2D other)
	{if (transform.name == "grinder") {
			if (other.gameObject.tag == "tag2") {
				print ("colideractice");
				other.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 2;
				Destroy (other.gameObject.GetComponent<drag6> ());
				other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				other.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
				other.gameObject.GetComponent<Rigidbody2D> ().simulated = false;
				// Closing the grinder's own collider blocks a second item until drag6 reopens it
				// on release.
				GetComponent<PolygonCollider2D>().enabled=false;
				other.gameObject.transform.DOJump (new Vector3 (-27.52f, -2.11f, 0f), 1f, 1, 0.5f).OnComplete (delegate {
					GameObject.Find ("machine").GetComponent<Animator>().enabled = true;
					GameObject.Find ("snow-particle").GetComponent<throughingSnow>().enabled = true;
					GameObject.Find ("snow-particle").GetComponent<throughingSnow>().step1();
					GrinderSound.GetComponent<AudioSource>().Play();
					other.gameObject.transform.DOMove (new Vector3 (-27.52f, -3.581f, 0f), 5f).OnComplete (delegate {
						GrinderSound.GetComponent<AudioSource>().Stop();
						GameObject.Find ("snow-particle").GetComponent<throughingSnow>().enabled = false;
						GameManager.Instance.p5 = false;
						Destroy (other.gameObject);
						GameManager.Instance.p4 = true;
						GameObject.Find ("machine").GetComponent<Animator>().enabled = false;
					});
				});
			}
		} 

	if(transform.name=="dumper")
		{	print ("dumpercalling");
			if(other.gameObject.tag == "tag1")
			{
				GameManager.Instance.count ++;
				Debug.Log(""+GameManager.Instance.count);
				Destroy(other.gameObject);
				if(GameManager.Instance.count<=70)
				{
					GameManager.Instance.drivermove = true;
					GameManager.Instance.allowToMove = true;
					// The index is the count after the increment, so the first piece shows
					// SnowInTruck[1].
					scene6.instance.SnowInTruck[GameManager.Instance.count].SetActive(true);
				}
			}

		}
		if(this.gameObject.tag == "tag5")
		{	
			print ("dumpercalling");
			if(other.gameObject.tag == "tag2")
			{
				Destroy(other.gameObject);

				GameManager.Instance.p4 = true;
			}
		}

	}
	void Update()
	{
		
	}
}
