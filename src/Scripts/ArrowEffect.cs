/*
 * Pulses the object's x scale toward 0.98 and back forever with slow, linear easing.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {

    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.98, "loopType", iTween.LoopType.pingPong, "speed", 0.1f, "easeType", iTween.EaseType.linear));
    }
    void Update ()
    {
		
	}
}
