/*
 * Plays scene 3, which has a truck, a crane and a container. It checks the dumper's driving, the
 * crane controls, the hook and the level's end states using frames, touches, keys and forced
 * collisions. The truck can only drive once the container sits on the truck bed, which Crane
 * forces with a hit command. Until then the crane controls stay live, and the truck's motor,
 * camera and steering script stay off. Several checks read statics on PlayerCar_Script, so each
 * case begins with its own Start.
 */
using UnityEngine;
using Xunit;

public class TruckCraneTests : Play {
	// The container on the truck bed lets the dumper drive (kind 3's totaltarget is 1).
	static void Crane(params string[] commands) { Start(3, "frames 1", "hit container truckbed", "frames 2"); Run(commands); }

	[Fact]
	public void FingerOnTheLeftButtonSteersTheDumperAndReleaseCentresIt() {
		// Holding (40, 340) turns both front wheels to -10, and release brings them back to 0;
		// holding (160, 340) steers to +10.
		Crane("hold 40 340", "frames 3");
		Assert.Equal(-10, Get<PlayerCar_Script>("truck").FrontLeftWheel.steerAngle);
		Assert.Equal(-10, Get<PlayerCar_Script>("truck").FrontRightWheel.steerAngle);
		Run("release", "frames 2");
		Assert.Equal(0, Get<PlayerCar_Script>("truck").FrontLeftWheel.steerAngle);
		Run("hold 160 340", "frames 2");
		Assert.Equal(10, Get<PlayerCar_Script>("truck").FrontLeftWheel.steerAngle);
	}

	[Fact]
	public void DumperDrivesOnlyOnceTheLoadIsOn() {
		Start(3, "frames 1", "hold 730 370", "frames 2");
		WheelCollider wheel = Get<PlayerCar_Script>("truck").FrontLeftWheel;
		Assert.Equal(0, wheel.motorTorque);
		Assert.False(Host.Find("truckCamera").activeSelf);
		Assert.False(Get<dumpertuchsteering>("truck").enabled);
		Run("hit container truckbed", "frames 2");
		// Forward torque per front wheel is 600 / 4.31 * 0.9 ≈ 125.29, where 600 is the engine
		// torque read in the settings test.
		Assert.Equal(600 / 4.31f * 0.9f, wheel.motorTorque, 3);
		Assert.True(Host.Find("truckCamera").activeSelf);
		// The tap at (745, 200) flips the gear, so the same hold gives about -125.29 and the boost
		// texture shows off.
		Run("release", "frames 1", "tap 745 200", "hold 730 370", "frames 2");
		Assert.Equal(-600 / 4.31f * 0.9f, wheel.motorTorque, 3);
		Assert.Equal(1, Drawn("texture boost-off"));
		Run("release", "frames 1", "hold 620 300", "frames 2");
		// Holding (620, 300) boosts to 2 * 600 / 4.31 ≈ 278.42, without the 0.9 factor.
		Assert.Equal(2 * 600 / 4.31f, wheel.motorTorque, 3);
		Assert.Equal(1, Drawn("texture boost-on"));
		// A second finger, id 1, touches and leaves the steer button while boost is held, and
		// isBoost stays true.
		Run("hold 40 340 1", "frames 1", "release 1", "frames 2");
		Assert.True(PlayerCar_Script.isBoost);
		Run("release", "frames 1", "hold 620 395", "frames 2");
		// The brake button puts 200 on the rear wheels. Space puts 1000 on the front wheel and
		// sets skidAt to 0, and releasing space returns the front brake to 0.
		Assert.Equal(200, Get<PlayerCar_Script>("truck").RearLeftWheel.brakeTorque);
		Run("release", "frames 2", "key space", "frames 1");
		Assert.Equal(1000, wheel.brakeTorque);
		Assert.Equal(0, SkiddingScript.skidAt);
		Run("unkey space", "frames 1");
		Assert.Equal(0, wheel.brakeTorque);
	}

	[Fact]
	public void SuspensionAndTyresFollowTheSavedSettings() {
		// Saved values of 4 give a suspension target of 0.05, a tyre extremum slip of 1 and an
		// engine torque of 600.
		PlayerPrefs.SetInt("SusValue", 4);
		PlayerPrefs.SetInt("TyrValue", 4);
		Start(3, "frames 1");
		WheelCollider wheel = Get<PlayerCar_Script>("truck").RearRightWheel;
		Assert.Equal(0.05f, wheel.suspensionSpring.targetPosition, 4);
		Assert.Equal(1, wheel.forwardFriction.extremumSlip);
		Assert.Equal(600, Get<PlayerCar_Script>("truck").EngineTorque);
	}

	[Fact]
	public void ParkingOnTheAreaCompletesTheLevel() {
		// Moving the truck onto the park area saves LockedLevel4 = 4, freezes time and shows the
		// completed frame, whose button at (550, 250) loads level 4.
		Crane("set truck Transform.position 30.79 0 -0.79", "frames 2");
		Assert.True(PlayerCar_Script.levelCompleted);
		Assert.Equal(4, PlayerPrefs.GetInt("LockedLevel4"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Drawn("texture level-cmplted-frame"));
		Run("tap 550 250");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void ParkAreaIsASquareOfHalfSideNoughtPointEight() {
		// Each position lies 0.81 from the centre (30, 0) along x or z, so none completes the
		// level. The later point is 0.79 off on both axes and 5 up, so height is not tested. Each
		// pass restarts the scene through Crane.
		foreach (string outside in new[] { "30.81 0 0", "29.19 0 0", "30 0 0.81", "30 0 -0.81" }) {
			Crane("set truck Transform.position " + outside, "frames 2");
			Assert.False(PlayerCar_Script.levelCompleted, outside);
		}
		Crane("set truck Transform.position 29.21 5 0.79", "frames 1");
		Assert.True(PlayerCar_Script.levelCompleted);
	}

	[Fact]
	public void DumperPausesAndFailsWhenTimeRunsOut() {
		Crane("tap 740 25", "frames 1");
		Assert.True(PlayerCar_Script.isPaused);
		Assert.Equal(1, Drawn("texture pause-menu-frame"));
		Run("tap 240 250");
		Assert.Equal(1, Time.timeScale);
		// With timeDuration set to 3, 100 frames let the timer run out, which sets isCrashed and
		// shows the failed frame; the button at (320, 250) clears the static.
		Run("set truck PlayerCar_Script.timeDuration 3", "frames 100");
		Assert.True(PlayerCar_Script.isCrashed);
		Assert.Equal(1, Drawn("texture failed-frame"));
		Run("tap 320 250", "frames 1");
		Assert.False(PlayerCar_Script.isCrashed);
	}

	[Fact]
	public void CraneKeysMoveArmBoomAndBaseWithinTheirStops() {
		// Without the container hit the crane keys stay live. Holding u for 10 frames gives the
		// arm a z angle of 20.8 degrees, and . turns the base to 0.8.
		Start(3, "frames 1", "key u", "frames 10", "unkey u");
		Assert.Equal(20.8f, At("arm").eulerAngles.z, 2);
		Run("key .", "frames 10", "unkey .");
		Assert.Equal(0.8f, At("craneBase").eulerAngles.y, 2);
		Run("key ,", "frames 10", "unkey ,", "key d", "frames 400", "unkey d");
		// rotation.z is a quaternion component, so 0.03 is about 3.44 degrees, the arm's stop
		// after holding d for 400 frames.
		Assert.InRange(At("arm").rotation.z, 0.029f, 0.031f);
		float boomEnd = At("boomEnd").position.x;
		Run("key h", "frames 20", "unkey h");
		Assert.True(At("boomEnd").position.x > boomEnd + 0.15f);
		// Holding h extends the boom until its end stops near x = 4.7, and l retracts it to near
		// 1.2; the long frame counts make sure each stop is reached.
		Run("key h", "frames 400", "unkey h");
		Assert.InRange(At("boomEnd").position.x, 4.68f, 4.72f);
		Run("key l", "frames 800", "unkey l");
		Assert.InRange(At("boomEnd").position.x, 1.18f, 1.22f);
	}

	[Fact]
	public void CraneButtonsMoveItOnlyWhileTheTruckIsUnloaded() {
		Start(3, "frames 1", "hold 530 335", "frames 10", "release");
		Assert.Equal(20.8f, At("arm").eulerAngles.z, 2);
		// The lifting sound starts once for the whole 10-frame hold, not once per frame.
		Assert.Single(Engine.Output, l => l == "audio: craneBase plays sound/Lifting");
		Run("hold 190 410", "frames 10", "release", "hold 700 335", "frames 10", "release", "frames 1");
		Assert.Equal(0.8f, At("craneBase").eulerAngles.y, 2);
		// Two repeat buttons share the up prefix, and both vanish once the container is on the
		// truck bed.
		Assert.Equal(2, Drawn("repeatbutton controlls/up"));
		Run("hit container truckbed", "frames 1");
		Assert.Equal(0, Drawn("repeatbutton controlls/up"));
	}

	[Fact]
	public void HookGrabsTheContainerAndReleasesIt() {
		// The hook entering the container's trigger offers the Grab button, tapped at (320, 405).
		Start(3, "frames 1", "enter hook container", "frames 1");
		Assert.Equal(1, Drawn("button controlls/Grab"));
		Run("tap 320 405", "key u", "frames 20", "unkey u");
		// Once grabbed, the container is kinematic and sits exactly at the hook. The tap at (420,
		// 405) drops it, so further arm moves leave it behind.
		Assert.Equal(At("hook").position, At("container").position);
		Assert.True(Get<Rigidbody>("container").isKinematic);
		Run("frames 1");
		Assert.Equal(0, Drawn("button controlls/Grab"));
		Run("tap 420 405", "key u", "frames 5", "unkey u");
		Assert.False(Get<Rigidbody>("container").isKinematic);
		Assert.NotEqual(At("hook").position, At("container").position);
	}

	[Fact]
	public void HookCollidingWithAVehicleOffersGrab() {
		// A hit with the truck offers no Grab; only a hit with the container does.
		Start(3, "frames 1", "hit hook truck", "frames 1");
		Assert.Equal(0, Drawn("button controlls/Grab"));
		Run("hit hook container", "frames 1");
		Assert.Equal(1, Drawn("button controlls/Grab"));
	}
}
