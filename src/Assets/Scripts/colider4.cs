/*
 * Collision and trigger handlers shared by several objects, with the branch chosen by the object's
 * own name. On "handlef", hits from "tag1" objects raise the shared count, set p6 and start the
 * handle's "pully" animation. On "handle", a "tag7" contact plays "pulyagainst" and turns
 * handlef's collider back on. On "point3", a "tag5" contact sets the shared finalpoint flag.
 */
using UnityEngine;

public class colider4 : MonoBehaviour {
	public GameObject handle;
	// Use this for initialization
	void Start () {
	}
	void stopanimator(){
		this.gameObject.GetComponent<Animator> ().enabled = false;
	}


	public void throughSnow(){
		print ("elsepart");
			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("snowp").GetComponent<ParticleSystem>().Play();
	}

	void OnCollisionEnter2D(Collision2D other) { 
		if(transform.name == "handlef" && other.gameObject.tag == "tag1"){
			print ("colideractice");
			GameManager.Instance.count++;
			handle.GetComponent<Animator> ().enabled = true;
			GameManager.Instance.p6 = true;
			handle.GetComponent<Animator> ().Play("pully");
			handle.transform.GetChild(0).gameObject.SetActive(true);
			// On the tenth counted hit the collider turns off and the count resets. Earlier hits
			// only hide the object that hit.
			if(GameManager.Instance.count >= 10){
				this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
				GameManager.Instance.count=0;
			}else{other.gameObject.SetActive(false);}
		}
	}

		void OnTriggerEnter2D(Collider2D other){
			if(transform.name== "handle" && other.gameObject.tag == "tag7" ){
				if (GameManager.Instance.p6) {
					GameManager.Instance.p6 = false;
					this.gameObject.GetComponent<Animator> ().enabled = true;
				}
				this.gameObject.GetComponent<Animator> ().Play("pulyagainst");
				GameObject.Find ("handlef").GetComponent<PolygonCollider2D> ().enabled = true;
				// stopanimator turns this Animator off again one second later.
				Invoke ("stopanimator", 1);
			}
			if(transform.name== "point3" && other.gameObject.tag == "tag5" ){
				GameManager.Instance.finalpoint = true;
			}
		}
	// Update is called once per frame
	void Update () {
		
	}
}
