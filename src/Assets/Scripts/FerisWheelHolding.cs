/*
 * Drives a 2D hinge joint's motor from mouse or touch drags, so a wheel turns whichever way the
 * pointer circles around it and a sound plays while it moves. On each frame the button is held,
 * Update measures the pointer's angle around this object's screen position and compares it with
 * the previous frame's angle. Releasing the button starts a one-second coroutine that stops the
 * motor. The motor_F struct is edited and then assigned to F_wheel.motor again, because
 * JointMotor2D is a value type and the joint only takes the new copy.
 */
using UnityEngine;
using System.Collections;

public class FerisWheelHolding : MonoBehaviour {
	
	private Vector3 mousePos;
	
	public HingeJoint2D F_wheel;
	public JointMotor2D motor_F;
	public float speedF;
	public float torquef;

	public bool check;

	public GameObject feriWheelSound;
	
	Vector3 previousPos;


	//for reverse.
	private float baseAngle;
	private float previousAngle;

	void start()
	{
		Debug.Log("forward");
	}

	public void OnTouchUp ()
	{

		StartCoroutine(stoper());
	}
	/// <summary>
	/// Waits one second after release, then brakes the wheel. Zero speed with a torque of 1000
	/// holds the wheel in place, and the sound stops.
	/// </summary>
	IEnumerator stoper()
	{
		yield return new WaitForSeconds(1);
		motor_F.motorSpeed = 0;
		motor_F.maxMotorTorque = 1000;
		F_wheel.motor = motor_F;
		feriWheelSound.GetComponent<AudioSource> ().Stop();
		
	}
	/// <summary>
	/// Steers by drag position rather than angle. A move left or up counts as reverse (speed -40),
	/// and right or down counts as forward (speed 110). Either only applies once the pointer has
	/// moved at least 0.2 world units since the last call.
	/// </summary>
	void OnTouchMove()
	{
		
		 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0;
		
		if(previousPos.x > mousePos.x || previousPos.y < mousePos.y)
		{
			if(Vector3.Distance(mousePos,previousPos)>=0.2f){
				print("calling for generation of particles");
				Debug.Log("backward");
				if(!feriWheelSound.GetComponent<AudioSource>().isPlaying)
				{
					feriWheelSound.GetComponent<AudioSource>().Play();
				}

				motor_F.motorSpeed = -40;
				motor_F.maxMotorTorque = torquef;
				F_wheel.motor = motor_F;
				
				
			}
		}
		//forward
		else if(previousPos.x < mousePos.x || previousPos.y > mousePos.y)
		{
			if(Vector3.Distance(mousePos,previousPos)>=0.2f){
				if(!feriWheelSound.GetComponent<AudioSource>().isPlaying)
				{
					feriWheelSound.GetComponent<AudioSource>().Play();
				}
				Debug.Log("forward");
				motor_F.motorSpeed = 110;
				motor_F.maxMotorTorque = torquef;
				F_wheel.motor = motor_F;
			}
		}
		
		previousPos=mousePos;
	}
	void Update () 
	{
		
		if (Input.GetMouseButtonUp (0)) 
		{
			Vector3 diff = Camera.main.WorldToScreenPoint (transform.position);
			diff = Input.mousePosition - diff;
			float angle = Mathf.Atan2 (diff.y, diff.x) * Mathf.Rad2Deg - baseAngle;
			check = false;
			OnTouchUp ();
			
		}
		else if (Input.GetMouseButton (0))
		{
			Vector3 diff = Camera.main.WorldToScreenPoint (transform.position);
			diff = Input.mousePosition - diff;
			
			// Gives the pointer's angle around the object in degrees, minus baseAngle. For
			// example, a pointer straight above gives 90.
			float angle = Mathf.Atan2 (diff.y, diff.x) * Mathf.Rad2Deg - baseAngle;
			// A change under 0.2 degrees leaves the motor as it is. A rising angle
			// (counterclockwise motion) sets speed -100, and a falling one sets 110.
			if (Mathf.Abs (angle - previousAngle) >= 0.2f) {
				if (angle - previousAngle > 0) {
					if(!feriWheelSound.GetComponent<AudioSource>().isPlaying)
					{
						feriWheelSound.GetComponent<AudioSource>().Play();
					}
					motor_F.motorSpeed = -100;
					motor_F.maxMotorTorque = torquef;
					F_wheel.motor = motor_F;				
				}

				if (angle - previousAngle < 0) {
					if(!feriWheelSound.GetComponent<AudioSource>().isPlaying)
					{
						feriWheelSound.GetComponent<AudioSource>().Play();
					}
					motor_F.motorSpeed = 110;
					motor_F.maxMotorTorque = torquef;
					F_wheel.motor = motor_F;					
				}	
			}
			
			// Stored on every held frame, so each comparison is frame to frame.
			previousAngle = angle;
		}
	}
}
