// The scenes of the build list, built in code the way the engine's scene files would hold them:
// objects, names, tags, parents and the inspector fields the scripts read. Level n is of kind
// ((n-1) mod 3) + 1: 1 forklift loading, 2 forklift unloading, 3 crane.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Engine.Load calls this with a build-list name after it has cleared the previous scene. Each
	/// case creates the objects and then wires their fields before any Start runs, because Start
	/// only happens on the next Step.
	/// </summary>
	public static void Build(string scene) {
		switch (scene) {
			case "main manu":
				Obj("MainMenu").AddComponent<AudioSource>();
				Find("MainMenu").AddComponent<MainMenuNew>();
				break;
			case "levelmenu":
				Obj("LevelsMenu").AddComponent<AudioSource>();
				Find("LevelsMenu").AddComponent<LevelsMenuScript>();
				Obj("ProgressBar").AddComponent<Renderer>();
				break;
			case "loader":
				Obj("Loader").AddComponent<LevelLoader>();
				break;
			default:
				// The digits after "level" choose the kind. For example, "level5" gives (5-1)%3+1
				// = 2, which is unloading; "level7" gives 1, loading; "level3" gives 3, the crane.
				int kind = (int.Parse(scene.Substring(5)) - 1) % 3 + 1;
				if (kind == 1) Loading();
				else if (kind == 2) Unloading();
				else Crane();
				break;
		}
	}

	/// <summary>
	/// This throws when the name has not been created yet, so every Find must come after the Obj or
	/// Body call that made that object.
	/// </summary>
	static GameObject Find(string name) { return Host.Find(name); }

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.tag = tag;
		// The parent is set before localPosition, so x, y and z are measured from the parent.
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// An object that takes part in contacts: a collider, a trigger one when asked.
	static GameObject Body(string name, float x, float y, float z, string tag = "Untagged", bool trigger = false, GameObject parent = null) {
		GameObject o = Obj(name, x, y, z, tag, parent);
		// Engine.Contact ignores any pair where either side has no Collider. Without one, the hit,
		// enter and exit commands would reach nothing.
		o.AddComponent<Collider>().isTrigger = trigger;
		return o;
	}

	static GameObject Camera(string name, GameObject parent, bool active) {
		// Each view sits 2 up and 4 behind its parent in the parent's space.
		GameObject o = Obj(name, 0, 2, -4, "Untagged", parent);
		o.AddComponent<Camera>();
		// An inactive view stays hidden until a script activates it.
		o.SetActive(active);
		return o;
	}

	static WheelCollider Wheel(string name, GameObject car, float x, float z) {
		return Obj(name, x, 0.5f, z, "Untagged", car).AddComponent<WheelCollider>();
	}

	static GameObject Rotated(GameObject o, float x, float y, float z) {
		o.transform.rotation = Quaternion.Euler(x, y, z);
		return o;
	}

	// The forklift, with the driving script of its kind, the fork and its markers, five views and
	// visual wheels.
	static GameObject Lifter(bool loading) {
		GameObject lifter = Body("lifter", 0, 0, 0, "helli");
		lifter.AddComponent<Rigidbody>();
		lifter.AddComponent<AudioSource>();
		WheelCollider left = Wheel("FrontLeftWheel", lifter, -1, 1), right = Wheel("FrontRightWheel", lifter, 1, 1);
		// The order matters, because the fields below are filled by index. Only leftside starts
		// active.
		GameObject[] views = { Camera("leftside", lifter, true), Camera("back", lifter, false), Camera("front", lifter, false), Camera("rightside", lifter, false), Camera("top", lifter, false) };
		float[] gears = { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		// Loading levels get PlayerCar_Script22 and unloading levels get PlayerCar_Script23. Both
		// receive the same wheels, gears, target of 2 and views.
		if (loading) {
			PlayerCar_Script22 car = lifter.AddComponent<PlayerCar_Script22>();
			car.FrontLeftWheel = left; car.FrontRightWheel = right; car.GearRatio = gears; car.totaltarget = 2;
			car.leftside = views[0]; car.back = views[1]; car.front = views[2]; car.rightside = views[3]; car.top = views[4];
		} else {
			PlayerCar_Script23 car = lifter.AddComponent<PlayerCar_Script23>();
			car.FrontLeftWheel = left; car.FrontRightWheel = right; car.GearRatio = gears; car.totaltarget = 2;
			car.leftside = views[0]; car.back = views[1]; car.front = views[2]; car.rightside = views[3]; car.top = views[4];
		}
		// The fork is a solid collider tagged "crash". Its two markers sit 2 above and 2 below it,
		// all in the lifter's space.
		GameObject fork = Body("fork", 0, 2, 1.5f, "crash", false, lifter);
		GameObject top = Obj("forkTop", 0, 4, 1.5f, "Untagged", lifter), bottom = Obj("forkBottom", 0, 0, 1.5f, "Untagged", lifter);
		kliper_movenment buttons = lifter.AddComponent<kliper_movenment>();
		buttons.lefter = fork; buttons.uppercollider_area = top; buttons.lowercollider_area = bottom;
		// Only loading levels add LifterVerticalControl, and it drives the same fork and markers
		// as the button control.
		if (loading) {
			LifterVerticalControl axis = lifter.AddComponent<LifterVerticalControl>();
			axis.lefter = fork; axis.uppercollider_area = top; axis.lowercollider_area = bottom;
		}
		// The skidmark is placed far below the ground and is given to the wheel mesh script as its
		// slip prefab.
		GameObject skid = Obj("skidmark", 0, -10, 0);
		WheelAlignment_Script1 slip = Obj("FrontLeftWheelMesh", -1, 0.5f, 1, "Untagged", lifter).AddComponent<WheelAlignment_Script1>();
		slip.CorrespondingCollider = left; slip.SlipPrefab = skid;
		Obj("FrontRightWheelMesh", 1, 0.5f, 1, "Untagged", lifter).AddComponent<CarWheel>().CorrespondingCollider = right;
		// This camera has to exist before the door scripts in Loading and Unloading look up
		// "lifterCamera".
		Camera("lifterCamera", lifter, true);
		// Every forklift level gets the same ground and wall, tagged "ground" and "crashed".
		Body("ground", 0, -1, 0, "ground");
		Body("wall", -30, 0, 0, "crashed");
		return lifter;
	}

	// The dumper truck, driven by PlayerCar_Script once its target is met.
	static GameObject Truck(float x, int totaltarget) {
		// The truck's wheels, camera and bed are children, so their positions are relative to its
		// x.
		GameObject truck = Body("truck", x, 0, 0);
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<AudioSource>();
		PlayerCar_Script car = truck.AddComponent<PlayerCar_Script>();
		truck.AddComponent<dumpertuchsteering>();
		truck.AddComponent<SkiddingScript>();
		car.FrontLeftWheel = Wheel("TruckFrontLeft", truck, -1, 2); car.FrontRightWheel = Wheel("TruckFrontRight", truck, 1, 2);
		car.RearLeftWheel = Wheel("TruckRearLeft", truck, -1, -2); car.RearRightWheel = Wheel("TruckRearRight", truck, 1, -2);
		// The truck gets its own gear array, separate from the lifter's.
		car.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		car.EngineTorque = 350;
		// Resources.Load gives null when a texture file is missing, and the cast lets null
		// through.
		car.BoostButtonNormalText = (Texture)Resources.Load("boost-off"); car.BoostButtonActiveText = (Texture)Resources.Load("boost-on");
		car.totaltarget = totaltarget;
		car.cemra = Camera("truckCamera", truck, true);
		// The bed is a solid collider tagged "parking" that rides with the truck.
		Body("truckbed", 0, 1, -1, "parking", false, truck);
		return truck;
	}

	// Kind 1: the forklift loads crates onto the truck; then the dumper drives to the park area.
	static void Loading() {
		GameObject lifter = Lifter(true);
		Body("crate1", 5, 0, 5).AddComponent<Rigidbody>();
		Find("crate1").AddComponent<levelcompletion>();
		Find("crate1").AddComponent<Crate>();
		Body("crate2", 7, 0, 5).AddComponent<Rigidbody>();
		Find("crate2").AddComponent<cclevelcompletion2>();
		Find("crate2").AddComponent<Crate>();
		// crate3 has a trigger collider and a sound source but no Rigidbody.
		Body("crate3", 9, 0, 5, "Untagged", true).AddComponent<AudioSource>();
		Find("crate3").AddComponent<LEVELCOMPLETE>();
		Body("loadzone", 20, 0, 5, "destination", true);
		Body("stack", -5, 0, 5, "Untagged", true).AddComponent<AudioSource>();
		Find("stack").AddComponent<Container_crashed>();
		// The truck's target is 0 in loading levels.
		GameObject truck = Truck(20, 0);
		// Engine.Step starts only enabled behaviours, so the driving and steering scripts stay
		// dormant until something enables them.
		truck.GetComponent<PlayerCar_Script>().enabled = false;
		truck.GetComponent<dumpertuchsteering>().enabled = false;
		// The door is tilted 20 degrees about x. Its "doorClosed" marker sits at the same spot
		// with no tilt.
		GameObject door = Rotated(Obj("door", 0, 1.5f, -3, "Untagged", truck), 20, 0, 0);
		backdoorcontrols back = door.AddComponent<backdoorcontrols>();
		back.door = door; back.uppercollider = Obj("doorClosed", 0, 1.5f, -3, "Untagged", truck);
		// The door camera starts inactive. The lifter camera is found by name because Lifter made
		// it above.
		back.doorcemra = Camera("doorCamera", truck, false); back.liftercemra = Find("lifterCamera");
		// The park area here is an untagged, collider-less marker, unlike the crane level's, which
		// is tagged "destination".
		Obj("parkarea", 40, 0, 0);
		vehical_contols controls = Obj("controls").AddComponent<vehical_contols>();
		controls.lifter_controls = lifter; controls.dumper_controls = truck; controls.dumper_cemra = Find("truckCamera");
		Obj("radar").AddComponent<Radar>().blip = (Texture)Resources.Load("Radar Map/blip");
	}

	// Kind 2: the forklift takes the crates off a trailer onto the dock.
	static void Unloading() {
		Lifter(false);
		foreach (string name in new[] { "crate1", "crate2" }) {
			// crate1 is placed at x 5 and crate2 at x 7, both at z 5, each with the same three
			// scripts.
			GameObject crate = Body(name, name == "crate1" ? 5 : 7, 0, 5);
			crate.AddComponent<Rigidbody>();
			crate.AddComponent<levelcompletion1>();
			crate.AddComponent<levelcompletion>();
			crate.AddComponent<Crate>();
		}
		Body("dock", 0, 0, 20, "parking");
		// The door and its markers are free objects in world space. The "doorOpen" marker is
		// tilted 10 degrees, and the door camera is active from the start.
		GameObject door = Obj("door", 6, 1.5f, 8);
		unloadbackdoorc unload = door.AddComponent<unloadbackdoorc>();
		unload.door = door; unload.uppercollider = Rotated(Obj("doorOpen", 6, 1.5f, 8), 10, 0, 0);
		unload.doorcemra = Camera("doorCamera", door, true); unload.liftercemra = Find("lifterCamera");
	}

	// Kind 3: the crane lifts the container onto the truck, which then drives to the park area.
	static void Crane() {
		GameObject crane = Obj("craneBase");
		crane.AddComponent<AudioSource>();
		CraneControls controls = crane.AddComponent<CraneControls>();
		// The arm is tilted 20 degrees about z, and the boom, its child, is turned back -20
		// locally. Since both turns are about the same axis, the boom starts level in world space.
		GameObject arm = Rotated(Obj("arm", 0, 2, 0, "Untagged", crane), 0, 0, 20);
		GameObject boom = Obj("boom", 0, 0, 0, "Untagged", arm);
		boom.transform.localRotation = Quaternion.Euler(0, 0, -20);
		// The @ is needed because base is a C# keyword.
		controls.@base = crane; controls.lefterrotation = arm; controls.lefterposition = boom;
		// The boom end and the hook both sit 3 along the boom, so they move with it. The hook's
		// collider is a trigger.
		controls.detactionobject = Obj("boomEnd", 3, 0, 0, "Untagged", boom);
		Body("hook", 3, -1, 0, "Untagged", true, boom).AddComponent<cranehook>();
		// The limit markers are world objects at x 1 and x 5, not children of the boom.
		controls.downlimit = Obj("boomMin", 1, 0, 0); controls.uperlimit = Obj("boomMax", 5, 0, 0);
		// The high marker is tilted 60 degrees about z and the low one not at all.
		controls.lowercollider_area = Obj("armLow"); controls.uppercollider_area = Rotated(Obj("armHigh"), 0, 0, 60);
		// The container starts under the hook's x, tagged "vehicle". It has a kinematic body, so
		// it is positioned by code rather than falling.
		GameObject container = Body("container", 3, 0.5f, 0, "vehicle");
		container.AddComponent<Rigidbody>().isKinematic = true;
		container.AddComponent<pickanddrope>();
		container.AddComponent<cranecomplete>();
		container.AddComponent<levelcompletion>();
		// In the crane level the truck stands at x 10 with a target of 1.
		GameObject truck = Truck(10, 1);
		Obj("Focus Point", 0, 1, 0, "Untagged", truck);
		GameObject park = Obj("parkarea", 30, 0, 0, "destination");
		Obj("Main Camera", 0, 3, -10).AddComponent<Camera>();
		// The main camera's follow list holds only the truck.
		Find("Main Camera").AddComponent<CarCamera>().GOList = new[] { truck };
		// The arrow is pointed at the park area's transform.
		Obj("arrow", 0, 3, 0).AddComponent<actiondir>().tracking = park.transform;
		GameObject cart = Obj("cart", -10, 0, 0);
		cart.AddComponent<Rigidbody>();
		// The cart gets one front and one back wheel collider, each paired with a visual wheel
		// transform at the same place.
		CarHandling handling = cart.AddComponent<CarHandling>();
		handling.frontWheelCollider = Wheel("cartFront", cart, 0, 1); handling.backWheelCollider = Wheel("cartBack", cart, 0, -1);
		handling.frontWheelTransform = Obj("cartFrontWheel", 0, 0.5f, 1, "Untagged", cart).transform;
		handling.backWheelTransform = Obj("cartBackWheel", 0, 0.5f, -1, "Untagged", cart).transform;
	}
}
