/*
 * Drives a two-wheeled vehicle from mouse or touch input by setting WheelJoint2D motors. A release
 * stops both motors and both sounds. A held press compares the pointer's world x with the
 * vehicle's. Far enough left runs the motors with speedF and torquef and plays "blade2". Far
 * enough right uses speedB and torqueB and plays "blade1". The creat flag, set on a right move,
 * lets the next left move call scene5's ShowParticle once.
 */
using UnityEngine;

public class cranemovement : MonoBehaviour
{
	Vector3 mousePos;
	public WheelJoint2D F_wheel;
	public WheelJoint2D B_wheel;
	public JointMotor2D motor_F;
	public JointMotor2D motor_B;
	public float speedF;
	public float speedB;
	public float torquef;
	public float torqueB;
	public Animator bladeAnimator;
	public bool creat;

	public GameObject TruckSound;
	public GameObject ReverseSound;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;

		if (Input.GetMouseButtonUp (0)) {
			OnTouchUp ();
		} else if (Input.GetMouseButtonDown (0)) {
			OnpointerDown ();
		} else if (Input.GetMouseButton (0)) {
			OnTouchMove ();
		}
	}

	public void OnTouchUp ()
	{
		TruckSound.GetComponent<AudioSource> ().Stop ();
		ReverseSound.GetComponent<AudioSource> ().Stop ();
		// JointMotor2D is a struct, so the field is edited and then assigned back to the joint;
		// editing motor_F alone leaves the wheel unchanged.
		motor_F.motorSpeed = 0f;
		motor_F.maxMotorTorque = 0f;
		F_wheel.motor = motor_F;
		motor_B.motorSpeed = 0f;
		motor_B.maxMotorTorque = 0f;
		B_wheel.motor = motor_B;
	}

	void OnpointerDown ()
	{

	}

	void OnTouchMove ()
	{
		if (TruckSound.GetComponent<AudioSource> ().isPlaying == false) {
			TruckSound.GetComponent<AudioSource> ().Play ();
		}
		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0;

		if (mousePos.x < gameObject.transform.position.x) {
			print ("calling for generation of particles");
			// This is a 0.2-unit dead zone: a pointer 0.1 left of the vehicle changes nothing,
			// while 0.3 left drives backward.
			if (mousePos.x - gameObject.transform.position.x <= -0.2f) {
				Debug.Log ("backward");
				if (ReverseSound.GetComponent<AudioSource> ().isPlaying == false) {
					ReverseSound.GetComponent<AudioSource> ().Play ();
				}
				if (creat) {
					creat = false;
					GameObject.Find ("scene5").GetComponent<scene5> ().ShowParticle ();
				}
				motor_F.motorSpeed = speedF;
				motor_F.maxMotorTorque = torquef;
				F_wheel.motor = motor_F;
				motor_B.motorSpeed = speedF;
				motor_B.maxMotorTorque = torquef;
				B_wheel.motor = motor_B;
				bladeAnimator.Play ("blade2");
			}
		} else if (mousePos.x > gameObject.transform.position.x) {
			if (mousePos.x - gameObject.transform.position.x >= 0.2f) {
				ReverseSound.GetComponent<AudioSource> ().Stop ();
				Debug.Log ("forward");
				creat = true;
				motor_F.motorSpeed = speedB;
				motor_F.maxMotorTorque = torqueB;
				F_wheel.motor = motor_F;
				motor_B.motorSpeed = speedB;
				motor_B.maxMotorTorque = torqueB;
				B_wheel.motor = motor_B;
				bladeAnimator.Play ("blade1");
			}
		}
	}
}
