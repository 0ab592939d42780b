// Stand-in for 2D Toolkit (tk2d): sprites that keep their colour and clip rect, and a button that sends its message when clicked.
using UnityEngine;

namespace tk2dRuntime { }

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

// when clicked while enabled, sends message to target, with value for the handlers that take one
public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string message;
	public int value;

	void OnMouseUp()
	{
		target.SendMessage(message, value);
	}
}
