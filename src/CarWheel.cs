using UnityEngine;
[System.Serializable]
public class CarWheel : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	private float RotationValue = 0f;
	 public virtual void Update () {
	
		  // Get collider center in global coordinates
		RaycastHit downHit = new RaycastHit();
		Vector3 downTarget = CorrespondingCollider.transform.TransformPoint
	   (CorrespondingCollider.center);
	   
	   // Ray reaches full suspension travel plus radius; beyond that the wheel counts as airborne.
	   if (Physics.Raycast(downTarget, -CorrespondingCollider.transform.up, out downHit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) {
	      // Position wheel a radius of "radius" above hit point
	      // towards gravity direction
	      
	      transform.position = downHit.point + CorrespondingCollider.transform.up
	      	   * (CorrespondingCollider.radius);
	
	   }
	   else {
	      // If the wheel is off the ground, then fully extend it downwards
	      transform.position = downTarget - CorrespondingCollider.transform.up
	      	   * (CorrespondingCollider.suspensionDistance);
	   }
	   
	  
	   transform.rotation = CorrespondingCollider.transform.rotation *
	       Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
	   // Factor 6 converts rpm to degrees per second (360/60).
	   RotationValue += CorrespondingCollider.rpm * (6) * Time.deltaTime;
	   
	   WheelHit tireContact = new WheelHit();
	   // Result is discarded; the call has no effect on the wheel.
	   CorrespondingCollider.GetGroundHit(out tireContact);
	
	
	}
}
