using UnityEngine;

public class WheelAlignment_Script1 : MonoBehaviour {

	public WheelCollider CorrespondingCollider; // our actual Physics wheel
	public GameObject SlipPrefab;
	private float RotationValue = 0.0f;

	void Update () {
		RaycastHit hit = new RaycastHit(); // variable to store raycast hit distance
		// center is in the collider's local space, so it is converted to world space before
		// casting.
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center);

		// the following determines our hit point in worldspace
		if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit,
		                     CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius) )
		{
			// if there is any object hit by the raycast, we place our visual wheel upon it
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		
		}
		
		else
		{
			// if not, we set the wheels position to the full extension of the wheel's suspension
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up* CorrespondingCollider.suspensionDistance);
		
		}
		
		// RotationValue grows below at rpm * 6 degrees per second. 360/60 is integer 6, so 100 rpm
		// gives 600 degrees per second.
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( -RotationValue, CorrespondingCollider.steerAngle, 0 );

		// increment wheel rotation by the rpm of the wheel
		RotationValue += CorrespondingCollider.rpm * (360/60) * Time.deltaTime;
		
		WheelHit CorrespondingGroundHit;
		// When the wheel is airborne the hit stays default with zero slip, so no skid is spawned.
		CorrespondingCollider.GetGroundHit( out CorrespondingGroundHit);
		
		// A new SlipPrefab instance is created on every frame the slip stays above 2.
		if( Mathf.Abs( CorrespondingGroundHit.sidewaysSlip ) > 2.0f && SlipPrefab ) {
			Instantiate( SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity );
		}

	}
}
