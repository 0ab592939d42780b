// Stand-in for the Unity engine (UnityEngine): renderers, sprites, materials, particles, sound and animators, with nothing drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();

		// a 1x1 blank placeholder times the scale
		public Bounds bounds { get { return new Bounds(transform.position, new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), 0)); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 offset) ? offset : Vector2.zero; }

		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }

		public override string ToString() { return "offset " + GetTextureOffset("_MainTex"); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// keeps the state last played
	public class Animator : Behaviour
	{
		public string state { get; private set; }

		public void Play(string stateName) { state = stateName; }
	}
}
