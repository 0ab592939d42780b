/*
 * all_sound advances GameManager.snd through 1 to 6, wrapping past 6 back to 1. It then plays the
 * greet and task audio and the pr particles named with that number. For example, snd 6 becomes 1
 * and plays greet1, task1 and pr1.
 */
using UnityEngine;

public class sounding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void all_sound()
	{
		GameManager.Instance.snd++;

		if (GameManager.Instance.snd > 6) 
		{
			GameManager.Instance.snd = 1;		
		}
		GameObject.Find ("greet" + GameManager.Instance.snd).GetComponent<AudioSource>().Play();
		GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
		GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
