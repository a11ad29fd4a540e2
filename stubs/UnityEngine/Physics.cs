// Stand-in for the Unity engine's physics. Physics is not simulated: the host sets what a physics
// engine would (wheel rpm and sideways slip, velocities) and reports contacts through Engine; ground
// for raycasts and wheel hits is the flat plane y = 0.
using System;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public float drag;
		public bool isKinematic;
		public void Sleep() { velocity = Vector3.zero; }
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	[Serializable]
	public struct JointSpring {
		public float targetPosition;
	}

	[Serializable]
	public struct WheelFrictionCurve {
		public float extremumSlip;
	}

	public struct WheelHit {
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
	}

	public struct ContactPoint {
		public Collider otherCollider;
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class WheelCollider : Collider {
		public float motorTorque, brakeTorque, steerAngle;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public Vector3 center;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction;
		/// <summary>Set by the host, as the physics engine would.</summary>
		public float rpm, sidewaysSlip;

		// The wheel is on the ground when the plane is within its suspension travel and radius.
		public bool GetGroundHit(out WheelHit hit) {
			Vector3 c = transform.TransformPoint(center);
			RaycastHit ray;
			bool grounded = Physics.Raycast(c, -transform.up, out ray, suspensionDistance + radius);
			hit = grounded ? new WheelHit { point = ray.point, sidewaysSlip = sidewaysSlip } : new WheelHit();
			return grounded;
		}
	}

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			if (origin.y < 0 || d.y >= 0) return false;
			float t = origin.y / -d.y;
			if (t > maxDistance) return false;
			hitInfo.point = origin + d * t;
			hitInfo.distance = t;
			return true;
		}
	}
}
