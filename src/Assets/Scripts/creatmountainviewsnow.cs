/*
 * On start, spawns 50 copies of a prefab at this object's position and rotation. In the scene
 * named "scene5", each copy's Rigidbody2D mass is set to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class creatmountainviewsnow : MonoBehaviour {
	Rigidbody2D rg;
	public GameObject objectToInstantiate;
	void Start () {
		for (int i = 0; i < 50; i++) {
			creatingmountain();
		}
	}

	public void creatingmountain(){
		GameObject obj = Instantiate(objectToInstantiate, new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z), transform.rotation);
		if (SceneManager.GetActiveScene () == SceneManager.GetSceneByName ("scene5")) {
			obj.GetComponent<Rigidbody2D>().mass = 0;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
