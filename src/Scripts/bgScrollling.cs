/*
 * Scrolls the main texture horizontally, wrapping the offset after speed * time passes 1. It
 * restores the saved offset when disabled because the shared material keeps changes. Start raises
 * two named particle systems to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	Vector2 savedOffset;

	void Start ()
	{
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

	}

	void Update ()
	{
		float x=Mathf.Repeat (Time.time * speed, 1);

		print("X1 :" + x);
		Vector2 offset = new Vector2 (x, 0);
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}

	void OnDisable()
	{
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
