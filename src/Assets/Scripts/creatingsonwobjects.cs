/*
 * Builds a pool of inactive snow objects at Start and keeps them in a private list. AmountToBe is
 * a float, so a value of 2.5 gives three objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class creatingsonwobjects : MonoBehaviour {

	public GameObject SonwParticles;
	List<GameObject> ListOfSnow =new List<GameObject>();
	public float AmountToBe;
	public float sonwTime = 0.5f;
	void Start () 
	{


		for (int i = 0; i < AmountToBe; ++i)
		{
			GameObject temp =Instantiate(SonwParticles);
			temp.SetActive(false);
			ListOfSnow.Add(temp);
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

}
