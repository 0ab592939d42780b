/*
 * Runs the machine selection screen. Start prepares the interstitial ad, clears GameManager's
 * drive flags and counters, and draws three distinct machine numbers from 1 to 5. It then moves
 * those machine objects into the three display slots. A tap calls machine_selection_calling, which
 * disables all five buttons, stores the choice and starts the same progress bar as scene1. When
 * the bar is full, an ad is shown and that machine's scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using GoogleMobileAds.Api;

public class scene2 : MonoBehaviour {
	
	public GameObject fill;
	public GameObject bad;
	bool isOk;
	public List<int> usedValues=new List<int>();
	void Awake()
	{
		fill.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, 0, 1);
		isOk = false;
	}
	void Start () 
	{
		TsAdsManager.InitializeAdmobInterstitial();
		Camera.main.aspect = 1.5f;
		GameManager.Instance.drivermove = false;
		GameManager.Instance.allowToMove = false;
		GameManager.Instance.counter = 0;
		GameManager.Instance.count = 0;
		// Integer Random.Range excludes max, so the values run from 1 to 5. Writing by index
		// requires usedValues to already hold three entries.
		usedValues[0] = UniqueRandomInt(1,6);
		usedValues[1] = UniqueRandomInt(1,6);
		usedValues[2] = UniqueRandomInt(1,6);
		step1 ();
	}
	public int UniqueRandomInt(int min, int max)
	{
		int val = Random.Range(min, max);
		// Redraws while the value already appears in usedValues, including any starting entries.
		while(usedValues.Contains(val))
		{
			val = Random.Range(min, max);
		}
		
		{
			Debug.Log("cal"+val);
			return val;
		}
		
	}
	void step1()
	{

		GameObject.Find ("machine"+usedValues[0]).transform.localPosition=new Vector3(0.05f,0.4f,0);
		GameObject.Find ("machine"+usedValues[1]).transform.localPosition=new Vector3(-2.72f,-1.61f,0);
		GameObject.Find ("machine"+usedValues[2]).transform.localPosition=new Vector3(2.68f,-1.69f,0);
	}
	void machine_selection_calling(int machine)
	{
		GameObject.Find ("machine1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machine2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machine3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machine4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machine5").GetComponent<tk2dButton> ().enabled = false;
		GameManager.Instance.machine_selection = machine;
		isOk = true;
		Debug.Log("machine selected"+GameManager.Instance.machine_selection);

	}
	// Update is called once per frame
	void Update ()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		if (Input.GetKeyUp ("escape")) {
			Application.LoadLevel ("scene1");
			Debug.Log("scene1");
		}

		if (isOk) {
			bad.SetActive(true);

			if(fill.GetComponent<tk2dClippedSprite> ().ClipRect.width<=1)
			{
				fill.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, fill.GetComponent<tk2dClippedSprite> ().ClipRect.width+0.3f*Time.deltaTime, 1);
				
				
			}
			else{
				isOk=false;
				GameManager.ShowAdInThisScene();
				// Maps choices to scenes: 1 to scene7, 2 to scene3, 3 to scene5, 4 to scene4 and 5
				// to scene6. Any other value loads nothing.
				if(GameManager.Instance.machine_selection==1)
				{
					Application.LoadLevel("scene7");

				}
				else if(GameManager.Instance.machine_selection==2)
				{
					Application.LoadLevel("scene3");
				}
				else if(GameManager.Instance.machine_selection==3)
				{
					Application.LoadLevel("scene5");
				}
				else if(GameManager.Instance.machine_selection==4)
				{
					Application.LoadLevel("scene4");
				}
				else if(GameManager.Instance.machine_selection==5)
				{
					Application.LoadLevel("scene6");
				}

				
				
				
			}
		}


	}

	
}
