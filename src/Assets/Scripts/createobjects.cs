/*
 * Spawns one snow prefab every second, starting half a second after Start, at the position of
 * snowplacemane, while GameManager's pasueinvoke flag is true. Each copy is made active with mass
 * 1 and kept in ListOfSnow. Awake publishes the instance statically.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class createobjects : MonoBehaviour
{
	public GameObject SonwParticles;
	public List<GameObject> ListOfSnow = new List<GameObject>();
	public static createobjects instance;

	public GameObject snowplacemane;

	void Awake()
	{
		instance = this;
	}
	
	void Start()
	{
		InvokeRepeating("objects_creation", 0.5f, 1);
		
	}
	public void objects_creation()
	{
		print ("its a script for creating obej");

		// When the flag is false, the repeating call still runs but creates nothing.
		if (GameManager.Instance.pasueinvoke) {
						GameObject temp = Instantiate (SonwParticles, new Vector3 (snowplacemane.transform.position.x, snowplacemane.transform.position.y, snowplacemane.transform.position.z), Quaternion.identity);
						temp.SetActive (true);
		
						temp.GetComponent<Rigidbody2D> ().mass = 1; 
						ListOfSnow.Add (temp);
				}
		
	}
	// Update is called once per frame
	void Update()
	{
	}
	

}
