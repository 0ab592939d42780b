/*
 * When an object enters the current level's home trigger, a tag2 object is frozen at sorting order
 * 2, the home's collider is turned off and GameManager's p5/p4 flags flip. On a tag5 home,
 * entering tag1 objects are destroyed.
 */
using UnityEngine;
using DG.Tweening;

public class colider8 : MonoBehaviour {


	void OnTriggerEnter2D(Collider2D other)
	{
		if (transform.name == "home" + GameManager.Instance.lv)
		{
			if (other.gameObject.tag == "tag2")
			{
				print("colideractice");
				other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
				other.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
				other.gameObject.GetComponent<Rigidbody2D>().simulated = false;
				gameObject.GetComponent<PolygonCollider2D>().enabled = false;
				GameManager.Instance.p5 = false;
				GameManager.Instance.p4 = true;
			}


			if (gameObject.tag == "tag5")
			{

				print("dumpercalling");
				if (other.gameObject.tag == "tag1")
				{
					Destroy(other.gameObject);
					other.gameObject.SetActive(false);
					Destroy(other.gameObject);
				}

			}
		}


	}
	void Update()
	{
	}
}
