/*
 * Emits snow pieces from its own position while the grinder runs. step1 sets allowToMove and
 * restarts the shared counter. Each countdown run raises the counter and waits; while the counter
 * is at most 10, it spawns a piece with a small push and schedules itself again. That gives ten
 * pieces: the first after 0.5 seconds, then one every 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class throughingSnow : MonoBehaviour {

	public GameObject objectToInstantiate;
	
	void Start () {

	}
	public void step1()
	{
		GameManager.Instance.allowToMove = true;
		GameManager.Instance.counter = 0;
		StartCoroutine(countdown(0.5f));
	}
	IEnumerator countdown(float duration)
	{
			GameManager.Instance.counter ++;
			yield return new WaitForSeconds(duration);
			if(GameManager.Instance.counter<=10)
			{
			GameObject gameObj = Instantiate(objectToInstantiate,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z), this.transform.rotation);
			gameObj.GetComponent<Rigidbody2D>().AddForce(Vector2.one);
			StartCoroutine(countdown(0.1f));
			}
	}
	public void creatingmountain()
	{
		GameObject gameObj = Instantiate(objectToInstantiate,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z), this.transform.rotation);
	}

	void Update () {
		
	}
}
