/*
 * Drives scenes with text commands passed to Start and Run (frames to step, taps and holds at
 * screen points, axis values, field sets and method calls on named objects), then checks
 * transforms, components and what Engine records as drawn. The tests cover the chase camera, the
 * cart, the visual wheels and skidmarks, the radar blip and the pointing arrow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests : Play {
	[Fact]
	public void ChaseCameraOrbitsUntilAClickThenFollowsTheTruck() {
		Start(3, "frames 1");
		Transform cam = At("Main Camera");
		Vector3 start = cam.position;
		Run("frames 10");
		Assert.NotEqual(start, cam.position);
		// While orbiting, the camera's forward equals the unit vector from camera to truck, so it
		// keeps looking at the truck.
		Near((At("truck").position - cam.position) / Vector3.Distance(At("truck").position, cam.position), cam.rotation * Vector3.forward);
		Run("tap 400 100", "frames 300");
		Near(new Vector3(10, 2.4f, -7), cam.position);
		Run("set truck Rigidbody.velocity 0 0 20", "frames 1");
		Assert.Equal(70, Get<Camera>("Main Camera").fieldOfView);
		Run("call \"Main Camera\" CarCamera.Pause", "set truck Transform.position 20 0 0", "frames 20");
		Near(new Vector3(10, 2.4f, -7), cam.position);
		Run("call \"Main Camera\" CarCamera.Resume", "frames 300");
		// Only x followed the truck, from 10 to 20, while height 2.4 and z -7 stayed the same.
		Near(new Vector3(20, 2.4f, -7), cam.position);
	}

	[Fact]
	public void ChaseCameraFollowsByItselfAfterFortySeconds() {
		// The automatic switch falls between frame 1999, when gameRunning is still false, and
		// frame 2299.
		Start(3, "frames 1999");
		Assert.False(CarCamera.gameRunning);
		Run("frames 300");
		Assert.True(CarCamera.gameRunning);
		Near(new Vector3(10, 2.4f, -7), At("Main Camera").position);
	}

	[Fact]
	public void CartDrivesTheBackWheelSteersTheFrontAndLeans() {
		Start(3, "frames 1", "axis Vertical 1", "axis Horizontal 1", "set cartFront WheelCollider.rpm 60", "frames 1");
		CarHandling cart = Get<CarHandling>("cart");
		Assert.Equal(50, cart.backWheelCollider.motorTorque);
		Assert.Equal(10, cart.frontWheelCollider.steerAngle);
		Assert.Equal(345, At("cart").eulerAngles.z, 2);
		// y matches the 10-degree steerAngle asserted above, and x comes with the rpm of 60 set on
		// cartFront.
		Near(new Vector3(7.2f, 10, 0), At("cartFrontWheel").localRotation.eulerAngles);
		Run("axis Horizontal 0", "frames 1");
		Assert.Equal(0, At("cart").eulerAngles.z, 2);
		Near(new Vector3(0, 0.5f, 1), At("cartFrontWheel").localPosition);
		Run("set cart Transform.position -10 5 0", "frames 1");
		// Lifted to y 5, the wheel finds no ground within reach and drops from 0.5 to -0.1.
		Near(new Vector3(0, -0.1f, 1), At("cartFrontWheel").localPosition);
	}

	[Fact]
	public void VisualWheelsSitOnTheGroundTurnRollAndMarkSlips() {
		Start(1, "frames 1", "set FrontLeftWheel WheelCollider.rpm 100", "set FrontRightWheel WheelCollider.rpm 100", "hold 40 340", "frames 3");
		Near(new Vector3(-1, 0.5f, 1), At("FrontLeftWheelMesh").position);
		Near(new Vector3(336, 20, 0), At("FrontLeftWheelMesh").eulerAngles);
		Near(new Vector3(24, 20, 0), At("FrontRightWheelMesh").eulerAngles);
		Run("set FrontLeftWheel WheelCollider.sidewaysSlip 1.9", "frames 1");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "skidmark(Clone)");
		Run("set FrontLeftWheel WheelCollider.sidewaysSlip -2.1", "frames 1");
		Assert.Single(Engine.Objects, o => o.name == "skidmark(Clone)");
		Run("set lifter Transform.position 0 3 0", "frames 1");
		Near(new Vector3(1, 3.4f, 1), At("FrontRightWheelMesh").position);
		Assert.Single(Engine.Objects, o => o.name == "skidmark(Clone)");
	}

	/// <summary>
	/// Takes x and y from the last parenthesis of the one rect drawn 4x4, then subtracts the radar
	/// centre: 800 * 15 / 130 / 2 ≈ 46.15 in x and 480 - 46.15 ≈ 433.85 in y.
	/// </summary>
	static Vector3 Blip() {
		string blip = Engine.Drawn.Single(d => d.EndsWith(" 4x4)"));
		Assert.StartsWith("texture Radar Map/blip at", blip);
		float[] r = blip.Substring(blip.LastIndexOf('(') + 1).Split(',', ' ').Take(2).Select(float.Parse).ToArray();
		return new Vector3(r[0] - 800 * 15 / 130f / 2, r[1] - (480 - 800 * 15 / 130f / 2), 0);
	}

	[Fact]
	public void RadarPlacesTheDestinationByDistanceAndBearing() {
		Start(1, "frames 1");
		Assert.Equal(1, Drawn("texture Radar Map/rdar_bg"));
		Vector3 ahead = Blip();
		// With the lifter at the origin, as Vector3.zero here assumes, the blip's pixel distance
		// is 0.3 times the world distance.
		Assert.Equal(0.3f * Vector3.Distance(Vector3.zero, At("loadzone").position), ahead.magnitude, 3);
		Run("set lifter Transform.rotation 0 90 0", "frames 1");
		Vector3 turned = Blip();
		Assert.Equal(ahead.magnitude, turned.magnitude, 3);
		// Turning the lifter 90 degrees keeps the distance and makes the direction perpendicular
		// (dot product 0).
		Assert.Equal(0, Vector3.Dot(ahead, turned), 2);
		// A scene with no "helli" object: the radar waits for one instead of failing.
		Start(3, "frames 1");
		Host.Find("arrow").AddComponent<Radar>();
		Run("frames 2");
	}

	[Fact]
	public void ArrowFacesItsTarget() {
		Start(3, "frames 1");
		Near(new Vector3(30, -3, 0) / new Vector3(30, -3, 0).magnitude, At("arrow").rotation * Vector3.forward);
		Run("set parkarea Transform.position 0 3 -20", "frames 1");
		Near(new Vector3(0, 0, -1), At("arrow").rotation * Vector3.forward);
	}
}
