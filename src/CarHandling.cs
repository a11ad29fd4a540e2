/*
 * Drives a vehicle with one front and one rear WheelCollider. The vertical axis sets rear motor
 * torque and the horizontal axis sets the front steer angle. Each frame the wheel meshes are spun
 * and moved to match their colliders, and the body is leaned while steering.
 */
using UnityEngine;
[System.Serializable]
public class CarHandling : MonoBehaviour {
	
	public WheelCollider frontWheelCollider;
	public WheelCollider backWheelCollider;
	public Transform frontWheelTransform;
	public Transform backWheelTransform;
	public float motorPower = 50;
	public float maxSteerAngle = 10;
	public Vector3 centerOfMass;
	private float backWheelRotation=0;
	private float frontWheelRotation=0;	
	 public virtual void Start () {
	  // Replaces the physics-computed center of mass with the inspector value, in the body's local
	  // space.
	  GetComponent<Rigidbody>().centerOfMass=centerOfMass;
	}
	
	 public virtual void UpdateWheelHeight( Transform wheelTransform , WheelCollider collider) {

        // Determine height of the wheel
        var wheelHeight = wheelTransform.localPosition;
        
        var wheelHit = new WheelHit();
        // Check whether wheel collider touches ground
        if (collider.GetGroundHit(out wheelHit)) {
            // Set wheel height to values indtersected between wheel and ground
            wheelHeight.y -= Vector3.Dot(wheelTransform.position - wheelHit.point, transform.up) - collider.radius;
        }
        else {
            // Set wheel height to maximum extended suspension distance if
            // the wheel doesn't touch the ground
            wheelHeight.y = -collider.suspensionDistance;
        }
        
        wheelTransform.localPosition = wheelHeight;

    }
	
	 public virtual void Update () {
		 
		 
		 
		float dt = Time.deltaTime;
		
		float throttleInput = Input.GetAxis("Vertical");
		float steerDir = (Input.GetAxis ("Horizontal")*maxSteerAngle);
		
		backWheelCollider.motorTorque = throttleInput * motorPower;
		frontWheelCollider.steerAngle = steerDir;
		
		// Update wheel rotations
		frontWheelRotation = Mathf.Repeat(frontWheelRotation + dt * frontWheelCollider.rpm * 360/60f, 360);
		backWheelRotation = Mathf.Repeat(backWheelRotation + dt * backWheelCollider.rpm * 360/60f, 360);
		
		// The steer angle goes into the mesh yaw, so the visible front wheel turns with the
		// collider.
		frontWheelTransform.localRotation = Quaternion.Euler(frontWheelRotation, steerDir, 0);
		backWheelTransform.localRotation = Quaternion.Euler(backWheelRotation, 0, 0);
		UpdateWheelHeight(frontWheelTransform, frontWheelCollider);
		UpdateWheelHeight(backWheelTransform, backWheelCollider);
		
		// Roll is written directly every frame: full right input gives -15 degrees, and no input
		// forces 0, replacing any roll the physics produced.
		if(steerDir!=0){
			var tilt= -(Input.GetAxis ("Horizontal") * 15);
			var yourEulerAngles = transform.eulerAngles;
			  yourEulerAngles.z = tilt;
			  transform.eulerAngles = yourEulerAngles;
		
		} else {
			var yourEulerAngles = transform.eulerAngles;
			  yourEulerAngles.z = 0;
			  transform.eulerAngles = yourEulerAngles;
		}
	}
}
