/*
 * Drives a 2D truck by rewriting the motor speed of its first WheelJoint2D every physics step.
 * GasBtn, RevBtn and BreakBtn only set dir and ForBrack, and FixedUpdate turns these into a speed.
 * Negative speed is forward, clamped between maxFwdSpeed -300 and maxBwdSpeed 300. Once the truck
 * is past StartBanner with input held, or past Ending in reverse, speed is braked toward zero.
 * ForBrack 1 brakes the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckDumper : MonoBehaviour {
	[SerializeField]
	private WheelJoint2D[] wheelJoints;
	public Transform centerOfMass;
	private JointMotor2D motorBack;

	private float maxFwdSpeed = -300;
	private float maxBwdSpeed = 300;
	private float accelerationRate = 500;
	private float decelerationRate = -500;
	private float brakeSpeed = 2500;
	public float dir;
	private float gravity = 9.81f;
	private float torqueDir;
	private float slope;
	public Transform rearWheel;
	public Transform frontWheel;
	public Transform MidleWheel;
	public int ForBrack;
	public bool CarReady;
	void Start () {
		GameManager.Instance.CarStp = true;	
		CarReady = true;
		GetComponent<Rigidbody2D>().centerOfMass = centerOfMass.transform.localPosition;
		// Replaces the serialized array with this object's WheelJoint2D components; only the first
		// one is driven.
		wheelJoints = GetComponents<WheelJoint2D>();
		// JointMotor2D is a struct, so this is a copy that FixedUpdate edits and writes back.
		motorBack = wheelJoints[0].motor;
	}

	public void GasBtn() {
		ForBrack = 0;
		dir = 1f;
	}
	public void BreakBtn() {
		ForBrack = 1;
	}
	public void RevBtn() {
		ForBrack = 0;
		dir = -1f;
	}
	void Update() {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	void FixedUpdate () {
		if(torqueDir != 0) {
			GetComponent<Rigidbody2D>().AddTorque(150*Mathf.PI/50f*torqueDir);		
		}
		else {
			GetComponent<Rigidbody2D>().AddTorque(0);		
		}
		slope = transform.localEulerAngles.z;
		// Maps the 0 to 360 angle into -180 to 180; for example, 350 becomes -10.
		if (slope >= 180) {slope = slope - 360;}
		if(dir!=0) {
			if(GameObject.Find("Truck").transform.position.x > GameObject.Find("StartBanner").transform.position.x) {
				if (motorBack.motorSpeed >0){
					motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0, maxBwdSpeed);
				} else if (motorBack.motorSpeed<0){
					motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0);
				}
			}
			else {
				// On flat ground, gas lowers speed by 500 per second toward -300, and reverse
				// raises it toward 300. The term gravity × sin(slope) × 80 shifts this by slope,
				// by about 136 per second at 10 degrees.
				motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (dir*accelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180)*80) * Time.deltaTime, maxFwdSpeed, maxBwdSpeed);	
			}
		}
		if(dir==-1) {
			if(GameObject.Find("Truck").transform.localPosition.x < GameObject.Find("Ending").transform.localPosition.x) {
				if (motorBack.motorSpeed >0){
					motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0, maxBwdSpeed);
				} else if (motorBack.motorSpeed<0){
					motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0);
				}
			}
		}
		// With no input, a truck moving forward, or stopped on a negative slope, has its speed
		// raised toward 0 by 500 per second plus the signed slope term, never going above 0.
		if((dir==0 && motorBack.motorSpeed<0) || (dir==0 && motorBack.motorSpeed==0 && slope<0)) {
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (decelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180)*80) * Time.deltaTime, maxFwdSpeed,0);	
		}
		if(ForBrack == 1) {
			if (motorBack.motorSpeed >0){
				motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0, maxBwdSpeed);
			} else if (motorBack.motorSpeed<0){
				motorBack.motorSpeed = Mathf.Clamp (motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0);
			}
		}
		// Writes the edited copy back; without this the joint would not change.
		wheelJoints[0].motor = motorBack;
	}
}
