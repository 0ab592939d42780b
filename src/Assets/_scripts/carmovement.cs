/*
 * Drives a 2D vehicle's two wheel joints from mouse or touch input, with sound and a face sprite
 * to match. While the button is held, a pointer left of the vehicle drives both motors with
 * speedF/torquef, and a pointer right of it uses speedB/torqueB. Releasing the button zeroes both
 * motors and stops the sounds. Update checks release, hold and press in that order, so on the
 * press frame OnTouchMove runs before pointerDown is set and the motors only change from the next
 * frame.
 */
using UnityEngine;

public class carmovement : MonoBehaviour {
	Vector3 mousePos;
	private bool pointerDown=false;
	
   public   WheelJoint2D F_wheel,B_wheel;
  /// <summary>
  /// JointMotor2D is a struct, so changes to these copies reach a wheel only when assigned back to
  /// its motor property.
  /// </summary>
  public   JointMotor2D motor_F,motor_B;
    public float speedF, speedB, torquef, torqueB;

    public GameObject TruckSound,ReverseSound,Carton,face1;
    public Sprite face2,face3;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (Input.GetMouseButtonUp(0))
        {
            OnTouchUp();
        }
        if (Input.GetMouseButton(0))
        {
            OnTouchMove();
        }
        if (Input.GetMouseButtonDown(0))
        {
            OnpointerDown();
        }

        // The flag is cleared as it is read, so the Carton animator is enabled once for each time
        // the flag is raised.
        if (GameManager.Instance.drivermove)
        {
            GameManager.Instance.drivermove = false;
            Carton.GetComponent<Animator>().enabled= true;
        }

    }

    public void OnTouchUp()
    {
        pointerDown = false;
        motor_F.motorSpeed = 0f;
        // With zero max torque the motor applies no force, so the wheels roll freely instead of
        // braking.
        motor_F.maxMotorTorque = 0f;
        F_wheel.motor = motor_F;

        motor_B.motorSpeed = 0f;
        motor_B.maxMotorTorque = 0f;
        B_wheel.motor = motor_B;
        TruckSound.GetComponent<AudioSource>().Stop();
        ReverseSound.GetComponent<AudioSource>().Stop();

    }
    void OnpointerDown()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;
        pointerDown = true;

    }
    /// <summary>
    /// Unlike OnTouchUp, this sets both motors to speed 70 with torque 2000 and leaves the reverse
    /// sound alone.
    /// </summary>
    public void stop()
    {
        motor_F.motorSpeed = 70f;
        motor_F.maxMotorTorque = 2000f;
        F_wheel.motor = motor_F;

        motor_B.motorSpeed = 70f;
        motor_B.maxMotorTorque = 2000f;
        B_wheel.motor = motor_B;
        TruckSound.GetComponent<AudioSource>().Stop();
    }
    void go_btn()
    {
        GameManager.Instance.p1 = true;
    }
    void OnTouchMove()
    {
        if (!TruckSound.GetComponent<AudioSource>().isPlaying)
        {
            TruckSound.GetComponent<AudioSource>().Play();
        }

        if (pointerDown)
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.z = 0;
            // If the pointer's x equals the vehicle's x, neither branch runs and the motors keep
            // their last settings.
            if (mousePos.x < gameObject.transform.position.x)
            {
               
                if (!ReverseSound.GetComponent<AudioSource>().isPlaying)
                {
                    ReverseSound.GetComponent<AudioSource>().Play();
                }

                 Debug.Log("backward");
                motor_F.motorSpeed = speedF;
                motor_F.maxMotorTorque = torquef;
                F_wheel.motor = motor_F;
                face1.GetComponent<SpriteRenderer>().sprite = face3;
                motor_B.motorSpeed = speedF;
                motor_B.maxMotorTorque = torquef;
                B_wheel.motor = motor_B;

            }
            if (mousePos.x > gameObject.transform.position.x)
            {
              // Only the left branch starts the reverse sound, so switching to the right side
              // silences it.
              ReverseSound.GetComponent<AudioSource>().Stop();

                Debug.Log("forward");
                motor_F.motorSpeed = speedB;
                motor_F.maxMotorTorque = torqueB;
                F_wheel.motor = motor_F;
                face1.GetComponent<SpriteRenderer>().sprite = face2;
                motor_B.motorSpeed = speedB;
                motor_B.maxMotorTorque = torqueB;
                B_wheel.motor = motor_B;
            }

        }

    }

   
}
