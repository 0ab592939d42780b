/*
 * Handles 2D contacts for snow pieces tagged tag1. An object named dumper counts each piece it
 * catches in GameManager and shows the matching snow sprite in the truck. Objects tagged tag5 only
 * remove pieces. An object named point3 sets finalpoint when a tag5 object hits it.
 */
using UnityEngine;
using DG.Tweening;
public class colider3 : MonoBehaviour {

	// Use this for initialization

	void Start () {
	
	

	}
	void OnTriggerEnter2D(Collider2D other)
	{

	{
				if (transform.name == "dumper") {
						print ("dumpercalling");
						if (other.gameObject.tag == "tag1")
						{
								GameManager.Instance.count++;
								other.gameObject.SetActive(false);
								Destroy(other.gameObject);
						// Up to count 70, the drive flags are set and SnowInTruck[count] is shown,
						// so that list needs 71 entries. Beyond 70, pieces are still counted and
						// destroyed.
						if(GameManager.Instance.count<=70)
						{
							GameManager.Instance.allowToMove=true;
							GameManager.Instance.drivermove=true;
							scene3.instance.SnowInTruck[GameManager.Instance.count].SetActive(true);
						}
						}
				}
	}
{
		if(gameObject.tag=="tag5")
		{
				print("dumpercalling");
				if(other.gameObject.tag=="tag1")
				{
						Destroy(other.gameObject);
						other.gameObject.SetActive(false);
						Destroy(other.gameObject);
				}
		}
}
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (transform.tag == "tag5" && other.gameObject.tag == "tag1") 
		{
			Debug.Log("falseobejct");
			other.gameObject.SetActive(false);
			Destroy(other.gameObject);
		}
				if (transform.name == "point3" && other.gameObject.tag == "tag5") 
				{
						GameManager.Instance.finalpoint = true;
				}
		
	
		
	}
	// Update is called once per frame
	void Update () {

	
	}
}
