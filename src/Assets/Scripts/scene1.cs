/*
 * Runs the house selection screen. step1 records the chosen house in GameManager.lv, disables
 * buttons t1 to t3 and starts a progress bar. Update fills the bar by widening the fill sprite's
 * clip until it passes full width, then loads scene2. Update also resets GameManager's p1 to p3
 * flags and counters every frame, and escape returns to the main menu.
 */
using UnityEngine;
using DG.Tweening;
public class scene1 : MonoBehaviour {

	public GameObject fill;
	public GameObject bad;
	int count;
	bool chosen;
	bool isOk;
	void Awake()
	{
		// A zero-width clip rect, so the bar starts empty.
		fill.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, 0, 1);
		isOk = false;
	}
	void Start () {
		Camera.main.aspect = 1.5f;
	}
	public void step1(int house)
	{
		// chosen lets only the first call count. An lv other than 1, 2 or 3 is still stored, but
		// the buttons stay enabled and the bar never starts.
		if (!chosen) {
			chosen=true;
			GameManager.Instance.lv=house;
			Debug.Log("lv"+GameManager.Instance.lv);
			if(GameManager.Instance.lv==1)
			{
				GameManager.Instance.lv=1;
				Debug.Log("test1");
				GameObject.Find("t2").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t1").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t3").GetComponent<tk2dButton>().enabled=false;
				isOk = true;
			}
			
			if(GameManager.Instance.lv==2)
			{
				GameManager.Instance.lv = 2 ;
				Debug.Log("test2");
				GameObject.Find("t2").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t1").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t3").GetComponent<tk2dButton>().enabled=false;
				isOk = true;

			}
			
			if(GameManager.Instance.lv==3)
			{
				GameManager.Instance.lv = 3 ;
				Debug.Log("test2");
				GameObject.Find("t2").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t1").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("t3").GetComponent<tk2dButton>().enabled=false;
				isOk = true;
			}
		}

		
	}
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
		
		GameManager.Instance.p1=false;
		GameManager.Instance.p2=false;
		GameManager.Instance.p3=false;

		GameManager.Instance.counter = 0;
		GameManager.Instance.count = 0;
		GameManager.Instance.house_scaling=0;
		GameManager.Instance.house_scaling_particle=0	;
		if(Input.GetKeyUp("escape"))
		{
			Application.LoadLevel("mainmenu");
			Debug.Log("mainmenu");
		}

		if (isOk) {
			
			bad.SetActive(true);
			// Width grows by 0.3 per second, so from 0 it passes 1 after about 3.3 seconds and the
			// scene changes.
			if(fill.GetComponent<tk2dClippedSprite> ().ClipRect.width<=1)
			{
				fill.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, fill.GetComponent<tk2dClippedSprite> ().ClipRect.width+0.3f*Time.deltaTime, 1);
				
				
			}
			else{
				isOk=false;
				Application.LoadLevel ("scene2");
				
			}
		}
	}
	
}
