/*
 * When a "tag1" object enters the "dumper" trigger, it is hidden and the shared count rises. While
 * the count is at most 40, movement flags are set and scene5's truck snow piece at that count is
 * shown.
 */
using UnityEngine;

public class colider5 : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
		

	void OnTriggerEnter2D(Collider2D other){
		if(transform.name== "dumper"){
			print("dumpercalling");
			if(other.gameObject.tag == "tag1" ){
				GameManager.Instance.count++;
				other.gameObject.SetActive(false);
				if(GameManager.Instance.count <= 40){
					GameManager.Instance.allowToMove = true;
					GameManager.Instance.drivermove = true;
					scene5.instance.SnowInTruck[GameManager.Instance.count].SetActive(true);
				}
			}
		}
	}
}
