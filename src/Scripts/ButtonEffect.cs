/*
 * Tilts the object 5 degrees, then rocks it to -5 degrees and back forever with linear easing at
 * speed 45.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {
    private const float speed = 45;
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", speed, "easeType", iTween.EaseType.linear));
    }

    void Update()
    {
    }
}
