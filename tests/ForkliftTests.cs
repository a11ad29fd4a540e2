/*
 * Plays the forklift scenes through the same command scripts and checks wheel torques, steering,
 * brakes, gears, HUD texts and textures, pause, crash and completion dialogs, scene loads and the
 * fork's travel. Start's first argument picks the scene: 1 and 2 hold the two forklift scripts, 3
 * the truck and container. Flags such as isCrashed, target and levelCompleted are static, so they
 * are read on the script classes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ForkliftTests : Play {
	/// <summary>
	/// About 125.29, that is 600 / 4.31 * 0.9; the forward button yields -Torque at first and
	/// +Torque after one tap on the gear toggle at 745 220.
	/// </summary>
	const float Torque = 600 / 4.31f * 0.9f;
	/// <summary>
	/// Reads the lifter's front-left collider afresh on each use, so it follows whichever scene
	/// Start loaded last.
	/// </summary>
	static WheelCollider Wheel { get { return Get<PlayerCar_Script22>("lifter").FrontLeftWheel; } }

	[Fact]
	public void ForwardButtonDrivesAndReleasingStops() {
		Start(1, "frames 1", "hold 730 350", "frames 2");
		Assert.Equal(-Torque, Wheel.motorTorque, 3);
		Assert.Equal(-Torque, Get<PlayerCar_Script22>("lifter").FrontRightWheel.motorTorque, 3);
		Assert.Equal(1, Drawn("texture accel-on"));
		Run("release", "frames 1");
		Assert.Equal(0, Wheel.motorTorque);
		Run("tap 745 220", "hold 730 350", "frames 2");
		Assert.False(PlayerCar_Script22.isParkingGear);
		Assert.Equal(Torque, Wheel.motorTorque, 3);
	}

	[Fact]
	public void GearToggleFlipsAHeldForwardIntoReverse() {
		// The forward hold stays down while the extra hold and release with index 1 tap the gear
		// toggle once.
		Start(1, "frames 1", "hold 730 350", "frames 2", "hold 745 220 1", "frames 1", "release 1", "frames 1");
		Assert.Equal(Torque, Wheel.motorTorque, 3);
		Run("hold 745 220 1", "frames 1", "release 1", "frames 2");
		// A second tap on the toggle flips the held forward back to -Torque.
		Assert.Equal(-Torque, Wheel.motorTorque, 3);
	}

	[Fact]
	public void SteeringAndBrakesFollowTheirButtonsAndSpace() {
		Start(1, "frames 1", "hold 40 340", "frames 1");
		Assert.Equal(20, Wheel.steerAngle);
		Run("release", "frames 1", "hold 160 340", "frames 1");
		Assert.Equal(-20, Wheel.steerAngle);
		Run("release", "frames 1");
		Assert.Equal(0, Wheel.steerAngle);
		Run("hold 620 370", "frames 2");
		// The brake button at 620 370 and the space key each set 1000 brake torque, and letting go
		// returns it to 0.
		Assert.Equal(1000, Wheel.brakeTorque);
		Run("release", "frames 2");
		Assert.Equal(0, Wheel.brakeTorque);
		Run("key space", "frames 1");
		Assert.Equal(1000, Get<PlayerCar_Script22>("lifter").FrontRightWheel.brakeTorque);
		Run("unkey space", "frames 1");
		Assert.Equal(0, Wheel.brakeTorque);
	}

	[Fact]
	public void GearsShiftWithWheelRpmAndStayWhenNoneFits() {
		Start(1, "frames 1", "set FrontLeftWheel WheelCollider.rpm 1000", "set FrontRightWheel WheelCollider.rpm 1000", "frames 1");
		PlayerCar_Script22 car = Get<PlayerCar_Script22>("lifter");
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(2, Get<AudioSource>("lifter").pitch);
		Run("frames 1");
		// Pitch is 2 on the first frame at rpm 1000, then 1 + 2710 / 3000 ≈ 1.903 on the next.
		Assert.Equal(1 + 2710f / 3000, Get<AudioSource>("lifter").pitch, 3);
		Run("set FrontLeftWheel WheelCollider.rpm 5000", "set FrontRightWheel WheelCollider.rpm 5000", "frames 1");
		Assert.Equal(1, car.CurrentGear);
		Run("set FrontLeftWheel WheelCollider.rpm 300", "set FrontRightWheel WheelCollider.rpm 300", "frames 1");
		// At rpm 5000 the gear stays 1, rpm 300 shifts it down to 0, and a forced gear 3 stays at
		// rpm 100.
		Assert.Equal(0, car.CurrentGear);
		Run("set lifter PlayerCar_Script22.CurrentGear 3", "set FrontLeftWheel WheelCollider.rpm 100", "set FrontRightWheel WheelCollider.rpm 100", "frames 1");
		Assert.Equal(3, car.CurrentGear);
	}

	[Fact]
	public void HudShowsTimeTargetAndCyclesTheViews() {
		Start(1, "frames 2");
		Assert.Equal(1, Drawn("box \"Time  02:39\""));
		Assert.Equal(1, Drawn("box \"Target : 0/2\""));
		Run("frames 59");
		Assert.Equal(1, Drawn("box \"Time  02:38\""));
		string[] views = { "leftside", "back", "front", "rightside", "top" };
		for (int i = 1; i <= 5; i++) {
			Run("tap 760 100");
			// Each tap at 760 100 makes the next view the only active one: tap 1 shows back, tap 4
			// top, and tap 5 wraps to leftside.
			Assert.Equal(new[] { views[i % 5] }, views.Where(v => Host.Find(v).activeSelf));
		}
	}

	[Fact]
	public void PauseFreezesAndResumeRestarts() {
		Start(1, "frames 1", "tap 740 25");
		Assert.True(PlayerCar_Script22.isPaused);
		// Pausing sets timeScale to 0 and stops the lifter's AudioSource; the button at 240 250
		// restores both, and 550 250 loads main manu.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<AudioSource>("lifter").isPlaying);
		Assert.Equal(1, Drawn("texture pause-menu-frame"));
		Run("tap 240 250");
		Assert.False(PlayerCar_Script22.isPaused);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<AudioSource>("lifter").isPlaying);
		Run("tap 740 25", "tap 550 250");
		Assert.Equal("main manu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadedCratesCloseTheDoorAndCompleteTheLevel() {
		// With vehical_contols disabled, two truckbed hits set IsLoaded and switch from
		// lifterCamera to doorCamera at once, while backdoorcontrols.Loaded still waits.
		Start(1, "frames 1", "set controls vehical_contols.enabled false", "hit crate1 truckbed", "hit crate2 truckbed", "frames 1");
		Assert.True(PlayerCar_Script22.IsLoaded);
		Assert.True(Host.Find("doorCamera").activeSelf);
		Assert.False(Host.Find("lifterCamera").activeSelf);
		Assert.False(backdoorcontrols.Loaded);
		Run("frames 250");
		// After 250 frames the door is within 0.2 degrees of shut, Loaded and levelCompleted are
		// set, and 2 is stored under LockedLevel2.
		Assert.InRange(At("door").eulerAngles.x, 0, 0.2f);
		Assert.True(backdoorcontrols.Loaded);
		Assert.True(PlayerCar_Script22.levelCompleted);
		Assert.Equal(2, PlayerPrefs.GetInt("LockedLevel2"));
		Assert.Equal(1, Drawn("texture level-cmplted-frame"));
		Run("tap 550 250");
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("hit lifter wall")]
	[InlineData("hit crate1 ground")]
	[InlineData("enter stack fork")]
	[InlineData("set lifter PlayerCar_Script22.timeDuration 3")]
	public void CrashesAndTimeOutShowTheFailedDialog(string crash) {
		// These contacts must not count: the lifter touching truckbed and the stack entering the
		// lifter leave isCrashed false.
		Start(1, "frames 1", "hit lifter truckbed", "enter stack lifter", "frames 1");
		Assert.False(PlayerCar_Script22.isCrashed);
		Run(crash, "frames 100");
		Assert.True(PlayerCar_Script22.isCrashed);
		Assert.Equal(1, Drawn("texture failed-frame"));
		// Only the enter stack fork case prints the stack's crashed sound; setting timeDuration to
		// 3 runs the clock out within the 100 frames.
		Assert.Equal(crash.StartsWith("enter"), Printed("audio: stack plays sound/crashed"));
		Run("tap 320 250", "frames 1");
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.False(PlayerCar_Script22.isCrashed);
	}

	[Fact]
	public void UnloadingForkliftDrivesAndCompletesWhenBothCratesAreOnTheDock() {
		Start(2, "frames 1", "hold 730 370", "hold 40 360 1", "frames 2");
		PlayerCar_Script23 car = Get<PlayerCar_Script23>("lifter");
		Assert.Equal(-Torque, car.FrontLeftWheel.motorTorque, 3);
		Assert.Equal(20, car.FrontLeftWheel.steerAngle);
		// Two dock hits by the same crate do not complete level 2; the second crate does, storing
		// 3 under LockedLevel3.
		Run("release", "release 1", "hit crate1 dock", "hit crate1 dock", "frames 1");
		Assert.False(PlayerCar_Script23.levelCompleted);
		Run("hit crate2 dock", "frames 1");
		Assert.True(PlayerCar_Script23.levelCompleted);
		Assert.Equal(3, PlayerPrefs.GetInt("LockedLevel3"));
		Assert.Equal(1, Drawn("texture level-cmplted-frame"));
		Run("tap 400 250", "frames 1");
		Assert.Equal("level2", Application.loadedLevelName);
		Assert.False(PlayerCar_Script23.levelCompleted);
	}

	[Fact]
	public void ForkMovesOneUnitASecondBetweenItsMarkers() {
		Start(1, "frames 1", "hold 40 190", "frames 50");
		Assert.Equal(3, At("fork").position.y, 2);
		// In 50 frames of holding 40 190 the fork reaches y 3, and the Lifting sound has played
		// twice.
		Assert.Equal(2, Engine.Output.Count(l => l == "audio: lifter plays sound/Lifting"));
		Run("frames 100");
		Assert.InRange(At("fork").position.y, 3.9f, 3.93f);
		Run("release", "frames 1", "hold 40 260", "frames 300");
		Assert.InRange(At("fork").position.y, 0.27f, 0.3f);
		Run("release", "axis Vertical 1", "frames 200");
		Assert.InRange(At("fork").position.y, 3.9f, 3.93f);
		Run("axis Vertical -1", "frames 200");
		// Holding 40 260 lowers the fork to between 0.27 and 0.3; the Vertical axis moves it too,
		// up to below 3.93 and down to 1.17–1.2 after 200 frames at -1.
		Assert.InRange(At("fork").position.y, 1.17f, 1.2f);
	}

	[Fact]
	public void DeliveriesCountOnceEach() {
		Start(1, "frames 1", "hit crate1 wall", "hit crate1 truckbed", "hit crate1 truckbed", "hit crate2 truckbed", "hit crate2 truckbed");
		// Wall hits and repeated truckbed hits by one crate do not count, so two crates give
		// target 2.
		Assert.Equal(2, PlayerCar_Script22.target);
		Start(1, "frames 1", "enter crate3 loadzone", "frames 1", "enter crate3 loadzone", "frames 1");
		Assert.Equal(1, PlayerCar_Script22.target);
		Assert.True(Printed("audio: crate3 plays sound/container_sound"));
		Assert.False(Get<Collider>("crate3").enabled);
		Start(2, "frames 1", "hit crate1 dock", "hit crate1 dock");
		Assert.Equal(1, PlayerCar_Script23.target);
		// Calling rigidbody on levelcompletion1 makes the crate kinematic and disables its
		// levelcompletion component; cranecomplete disables the container's the same way.
		Run("call crate1 levelcompletion1.rigidbody");
		Assert.True(Get<Rigidbody>("crate1").isKinematic);
		Assert.False(Get<levelcompletion>("crate1").enabled);
		Start(3, "frames 1", "hit container truckbed", "hit container truckbed");
		Assert.Equal(1, PlayerCar_Script.target);
		Run("call container cranecomplete.rigidbody");
		Assert.False(Get<levelcompletion>("container").enabled);
	}

	[Fact]
	public void UnloadingDoorOpensThenHandsBackToTheLifterCamera() {
		Start(2, "frames 1");
		Assert.True(Host.Find("doorCamera").activeSelf);
		Assert.False(Host.Find("lifterCamera").activeSelf);
		Run("frames 110");
		Assert.InRange(At("door").eulerAngles.x, 9.8f, 10.01f);
		Run("frames 20");
		Assert.InRange(At("door").eulerAngles.x, 9.8f, 10.01f);
		Assert.True(Host.Find("doorCamera").activeSelf);
		Run("frames 40");
		Assert.False(Host.Find("doorCamera").activeSelf);
		// Between 130 and 170 frames after the first, the door camera hands back to the lifter
		// camera, and unloadbackdoorc is disabled.
		Assert.True(Host.Find("lifterCamera").activeSelf);
		Assert.False(Get<unloadbackdoorc>("door").enabled);
	}

	[Fact]
	public void DumperTakesOverFromTwoDeliveries() {
		Start(1, "frames 1", "hit crate1 truckbed", "frames 1");
		Assert.True(Get<PlayerCar_Script22>("lifter").enabled);
		Assert.False(Get<PlayerCar_Script>("truck").enabled);
		Assert.False(Host.Find("truckCamera").activeSelf);
		Run("hit crate2 truckbed", "frames 2", "hold 730 370", "frames 2");
		Assert.False(Get<PlayerCar_Script22>("lifter").enabled);
		Assert.True(Get<PlayerCar_Script>("truck").enabled);
		Assert.True(Host.Find("truckCamera").activeSelf);
		// After the second delivery and two frames, the truck takes over with its camera, and the
		// 730 370 hold drives it with +Torque.
		Assert.Equal(Torque, Get<PlayerCar_Script>("truck").FrontLeftWheel.motorTorque, 3);
	}
}
