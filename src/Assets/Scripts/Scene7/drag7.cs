/*
 * Lets the player pull this rigidbody toward the mouse while the left button is held, with the
 * lifter sound playing during the hold and stopping on release. Every frame a linked transform
 * follows this object's x with a lag, held inside a fixed horizontal range.
 */
using UnityEngine;

public class drag7 : MonoBehaviour
{
    private Rigidbody2D rd;
    public GameObject LifterSound;
    public Transform connectedBody;
    Vector3 location;
    bool dragging;

    // Use this for initialization
    void Start()
    {
        rd = GetComponent<Rigidbody2D>();
    }

    void OnpointerDown()
    {
        dragging = true;
    }

    void OnTouchMove()
    {
        // The target is refreshed only while the button stays held, so on the press frame
        // FixedUpdate still aims at the previous location.
        location = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        location.z = 0f;
        if (!LifterSound.GetComponent<AudioSource>().isPlaying)
        {
            LifterSound.GetComponent<AudioSource>().Play();
        }
    }

    public void OnTouchUp()
    {
        dragging = false;
        LifterSound.GetComponent<AudioSource>().Stop();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            OnpointerDown();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            OnTouchUp();
        }
        else if (Input.GetMouseButton(0))
        {
            OnTouchMove();
        }

        // Lerp by deltaTime closes a small share of the gap each frame, for example about 1/60 of
        // it at 60 fps, and the result is then clamped to the range.
        float newX = Mathf.Lerp(connectedBody.position.x, this.transform.position.x, Time.deltaTime);
        newX = Mathf.Clamp(newX, -26.365f, -23.6f);
        connectedBody.position = new Vector3(newX, connectedBody.position.y, 0);
    }

    public void FixedUpdate()
    {
        if (dragging)
        {
            // Covers Time.fixedDeltaTime * 2 of the way to the mouse each physics step, so a 0.02
            // s step moves it 4% of the distance.
            rd.MovePosition(Vector3.Lerp(this.transform.position, location, Time.fixedDeltaTime * 2f));
        }
    }
}
