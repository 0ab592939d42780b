/*
 * Runs the main menu. At Start a title slides in with a bounce, and only when that tween ends are
 * the play and rate buttons enabled and set looping. Escape slides a quit dialog on screen and
 * disables the menu buttons. Noo slides it away and enables them again, and Yess quits. Objects
 * are looked up by name each time, so the scene must contain txt, play, rate, moreGame and
 * dialoge.
 */
using UnityEngine;
using DG.Tweening;
using tk2dRuntime;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class mainmenu : MonoBehaviour
{
	static TweenCallback hp;
	void Start()
	{
		// Fixes the aspect at 3:2, that is 1.5 units of width per unit of height, whatever the
		// screen.
		Camera.main.aspect=1.5f;
		GameObject.Find ("txt").transform.DOMove(new Vector3(2.28f,0.68f,0),1).SetEase(Ease.OutBounce).OnComplete(delegate{
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("play").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("rate").transform.DORotate(new Vector3(0,0,360),1,RotateMode.LocalAxisAdd).SetLoops(-1);
			// SetLoops(-1) repeats forever. DOTween's default Restart loop type snaps back to the
			// start scale on each cycle.
			GameObject.Find ("play").transform.DOScale(new Vector3(1.1f,1.1f,0), .5f).SetLoops(-1).SetDelay(.5f);
			GameObject.Find ("txt").transform.DOScale(new Vector3(1.07f,1.07f,1), 1f).SetLoops(-1);
			
		});

		
	}
	void rate_us()
	{
		TsAdsManager.RateUs();
	}
	void moregame_us()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+App+Maker");
	}
	void loadscene()
	{
		// Play and rate are disabled before scene1 loads.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled=false;
		
		Application.LoadLevel("scene1");
	}
	public void Noo()
	{
		GameObject.Find ("dialoge").transform.DOMove(new Vector3(10.6f,0,0),1.5f).SetEase(Ease.OutElastic);
		GameObject.Find ("play").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("rate").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("moreGame").GetComponent<tk2dButton>().enabled=true;
	
	}
	public void Yess()
	{
	Application.Quit ();
	}

	
	void Update()
	{
		if(Input.GetKeyUp("escape"))
		{
			GameObject.Find ("dialoge").transform.DOMove(new Vector3(0f,0f,0f),1.5f).SetEase(Ease.OutElastic);
			GameObject.Find("play").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("moreGame").GetComponent<tk2dButton>().enabled=false;
		}

		// Reapplied every frame.
		Screen.orientation = ScreenOrientation.Landscape;
	
	}
}
