/*
 * Keeps a static reference to this scene and its truck snow pieces, and each frame stops the
 * crane's wheel motors and forces landscape orientation.
 */
using UnityEngine;
using System.Collections.Generic;

public class scene5 : MonoBehaviour {
    public static scene5 instance;
	public List<GameObject> SnowInTruck = new List<GameObject>();
    public GameObject Crane;

	void Awake(){
		instance = this;
	}

	void Start(){
		Camera.main.aspect = 1.5f;
	}
    
	public void ShowParticle(){
		// Integer division shows only the first eighth of the list: 40 entries give 5, so indices
		// 0 to 4.
		for(int i =0; 	i< SnowInTruck.Count/8 ; i++){
			SnowInTruck[i].SetActive(true);
		}
        
	}

	// Update is called once per frame
	void Update () 
	{ 
		Crane.GetComponent<cranemovement> ().OnTouchUp ();
		Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
