/*
 * Runs the grinder level. Like scene5, it shows the house for the current level at the stored
 * height, switches the jeep between driving and parked through GameManager flags polled in Update,
 * and grows the house after a delivery. It also feeds the grinder: each time p4 is set, Update
 * spawns a random item hung on the chain, lowers the chain and only then makes the item draggable
 * through drag6. colider6 sets p4 again once the grinder has finished an item, which keeps the
 * cycle going.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class scene6 : MonoBehaviour
{
	public static scene6 instance;

	public GameObject jeep,chain,temp1;
	public GameObject block,house1, house2, house3,jhola;
	public GameObject snowing;
	public List<GameObject>SnowInTruck = new List<GameObject>();
	bool chek = true;


	void Awake()
	{
		instance = this;
		if (GameManager.Instance.lv == 1)
		{
			house1.SetActive (true);
			house1.GetComponent<tk2dClippedSprite>().ClipRect =new Rect(0, 0, 1, GameManager.Instance.house_scaling);
		}
		else if (GameManager.Instance.lv == 2)
		{
			house2.SetActive (true);
			house2.GetComponent<tk2dClippedSprite>().ClipRect =new Rect(0, 0, 1, GameManager.Instance.house_scaling);
		}
		else if (GameManager.Instance.lv == 3)
		{
			house3.SetActive (true);
			house3.GetComponent<tk2dClippedSprite>().ClipRect =new Rect(0, 0, 1, GameManager.Instance.house_scaling);
		}
	}
	void Start()
	{
		Camera.main.aspect=1.5f;
		// p4 starts true so the first Update spawns the first item.
		GameManager.Instance.p4 = true;
		GameManager.Instance.p2 = true;
		GameManager.Instance.p1 = false;
		GameManager.Instance.p3 = false;
		GameManager.Instance.p6 = false;
	}

	void build_house()
	{
		print ("build_house callign");
		jeep.GetComponent<carmovement>().OnTouchUp();

		GameObject.Find("Main Camera").transform.DOMove(new Vector3(25.6f,-3.12f,-10f),1f).OnComplete(delegate {
			// The lifter sound plays only while the dumpers rotate by 28 degrees.
			GameObject.Find ("lifter_sound").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find("dumpers").transform.DORotate(new Vector3(0f,0f,28f),1f, RotateMode.LocalAxisAdd).OnComplete(delegate {
				GameObject.Find ("lifter_sound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find("snow_truck_particles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("particles").GetComponent<sounding>().all_sound();
				GameManager.Instance.house_scaling = GameManager.Instance.house_scaling + 0.33f;
				GameManager.Instance.house_scaling_particle = GameManager.Instance.house_scaling_particle + 1.39f;
				GameManager.Instance.p3 = true;
				GameObject.Find("housep").GetComponent<ParticleSystem>().Play();
				GameObject.Find("housep").transform.DOLocalMoveY(GameManager.Instance.house_scaling_particle, 5f).OnComplete(delegate{
					GameObject.Find("housep").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("snow_truck_particles").GetComponent<ParticleSystem>().Stop();

				});
			});
		});
	}
	void createitems()
	{
		// The integer overload of Random.Range excludes its maximum, so r is 1 to 4 and one of
		// item1 to item4 is cloned; those templates must exist in the scene.
		int r = Random.Range(1,5);
		temp1=Instantiate (GameObject.Find("item"+r),new Vector3(-27.6f,1.88f,0), Quaternion.identity);
		// The clone hangs from the chain's rigidbody at a fixed anchor, so it moves with the chain
		// until drag6 disables the hinge on press.
		temp1.GetComponent<HingeJoint2D>().connectedBody = chain.GetComponent<Rigidbody2D>();
		temp1.GetComponent<HingeJoint2D>().anchor = new Vector2(0f,0f);
		temp1.GetComponent<HingeJoint2D>().connectedAnchor = new Vector2(0.0181f,-2.37f);
		creatingdragobject ();
	}
	public void creatingdragobject()
	{
		// drag6 is added only when the chain has finished lowering, so the item cannot be grabbed
		// while the chain moves.
		chain.transform.DOMove(new Vector3 (GameObject.Find("chain").transform.position.x,2f,0), 1f).OnComplete (delegate {
			temp1.AddComponent<drag6>();	
		});
	}

	public void PullRope()
	{
		// Raises the chain out of the way after an item is grabbed; the next creatingdragobject
		// lowers it again to y 2.
		chain.transform.DOMove(new Vector3 (GameObject.Find("chain").transform.position.x,4.42f,0), 1f).OnComplete (delegate {
			
		});
	}



	void loadscene()
	{
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (255, 255, 255, 255);

		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	void nxt_btn()
	{
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		if (GameObject.Find ("house" + GameManager.Instance.lv).GetComponent<tk2dClippedSprite> ().ClipRect.height >= 0.9f)
			Application.LoadLevel ("scene8");
		else
			Application.LoadLevel ("scene2");
	}


	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		// Same delivery trigger as scene5; chek blocks a repeat until p1 re-arms it.
		if (GameManager.Instance.finalpoint && chek) {
			
			GameManager.Instance.finalpoint = false;
			GameManager.Instance.p1 = false;
			GameManager.Instance.p2 = false;
			chek = false;
			GameObject.Find ("Main Camera").GetComponent<CamerFollow> ().enabled = false;
			jeep.GetComponent<carmovement>().stop();
			jeep.GetComponent<carmovement> ().enabled = false;
			print ("destination");
			Invoke ("build_house", 0.5f);
		}
		if(GameManager.Instance.p3)
		{
			// Comparing with the integer 1 is the same as 1f; growth runs at 0.1 per second up to
			// house_scaling.
			if (GameObject.Find ("house"+GameManager.Instance.lv).GetComponent<tk2dClippedSprite>().ClipRect.height >=1) {
				print ("scenecomplete");
				GameManager.Instance.p3 = false;
				loadscene ();
			} else if (GameObject.Find ("house"+GameManager.Instance.lv).GetComponent<tk2dClippedSprite>().ClipRect.height <= GameManager.Instance.house_scaling) {
				GameObject.Find ("house"+GameManager.Instance.lv).GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, GameObject.Find ("house"+GameManager.Instance.lv).GetComponent<tk2dClippedSprite>().ClipRect.height+ 0.1f*Time.deltaTime);

			}else {
				GameManager.Instance.p3 = false;
				loadscene ();

			}

		}
		// Unlike scene5, p1 stays set until allowToMove is true, so the jeep is released on the
		// first frame after the snow emitter or the dumper allows it.
		if(GameManager.Instance.p1 && GameManager.Instance.allowToMove)
		{
			GameManager.Instance.p1 = false;
			chek = true;
			jeep.GetComponent<carmovement> ().enabled = true;
			jeep.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Dynamic;
		}
		if (GameManager.Instance.p2) {
			GameManager.Instance.p2 = false;
			jeep.GetComponent<carmovement> ().enabled = false;
			jeep.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Kinematic;
		}

		// Clearing p4 before spawning gives one item per signal.
		if (GameManager.Instance.p4) {
			GameManager.Instance.p4 = false;
			print ("calling for making a child");
			createitems ();
		
		}
	}
}
