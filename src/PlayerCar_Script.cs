/*
 * Drives a wheel-collider truck through a timed parking level and draws its on-screen HUD and
 * result dialogs. Update reads the Space brake key, tracks touches per finger, picks a gear, sets
 * engine pitch, and applies drive torque and steering once target reaches totaltarget. It also
 * marks the level complete when the object named "truck" is within 0.8 units of "parkarea" on x
 * and z. OnGUI draws the controls and timer, then showgui turns a completed, timed-out or paused
 * state into frozen time, an ad and a dialog. The public static flags are read here, and they
 * survive scene reloads, so Start resets them each level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	/// <summary>
	/// Front wheels take motor torque and steering; all four wheels take brake torque, suspension
	/// target and forward friction.
	/// </summary>
	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider RearLeftWheel;

	public WheelCollider RearRightWheel;

	/// <summary>
	/// Only read here, to choose textures in OnGUI; this class never sets it.
	/// </summary>
	public static  bool ForwardButtonPressed;

	private Rect btnForwardRect1;

	public static  bool isReversed;

	public static  bool isBoost;

	private Rect btnbackword;

	/// <summary>
	/// Indexed by CurrentGear in Update and ShiftGears, so it must be non-empty and CurrentGear
	/// must be a valid index, or those calls throw.
	/// </summary>
	public float[] GearRatio;

	public int CurrentGear;

	/// <summary>
	/// Driving input, steering and the control HUD stay off until target reaches totaltarget; Start
	/// resets it to 0, so with totaltarget 0 driving is live from the first frame.
	/// </summary>
	public static  int target;

	public int totaltarget;

	public float EngineTorque;

	public float BrakeTorgue = 400;

	public float MaxEngineRPM = 3000f;

	public float MinEngineRPM = 1000f;

	private float EngineRPM;

	public Vector3 dir = Vector3.zero;

	/// <summary>
	/// Multiplied by 10 to give the front steer angle in degrees, e.g. 0.5 steers 5 degrees.
	/// </summary>
	public static  float xAxis;

	private int AccelerateVal;

	public float value1;

	public Vector2 pos = new Vector2(20, 40);

	public Vector2 size = new Vector2(128, 16);

	public GUITexture RacePadal;

	public GUITexture backPadal;

	public Texture2D[] PadalTexture;

	public static  Rect btnForwardRect;

	public static  Rect btnBackwardRect;

	public static  Rect btnBoostRect;

	public static  Rect tglbtnParkingRect;

	/// <summary>
	/// Scales the drive torque when boost is off.
	/// </summary>
	public static  float Accelration;

	public static  bool isParkingGear = true;

	private int speed;

	internal int engValue = 4;

	internal int susValue = 8;

	internal int tyrValue = 4;

	internal int feulValue = 1;

	public int ScreenWidth;

	public int ScreenHeight;

	/// <summary>
	/// Held at 1000 while Space is down and zeroed on release; any value above 0 is applied as
	/// brake torque on all four wheels.
	/// </summary>
	public static  float brakevaue;

	public Texture ForwardButtonNormalText;

	public Texture ForwardButtonActiveText;

	public Texture BackwardButtonNormalText;

	public Texture BackwardButtonActiveText;

	public Texture BoostButtonNormalText;

	public Texture BoostButtonActiveText;

	public Texture ParkingToggleBtn;

	public Texture ReverseToggleBtn;

	/// <summary>
	/// Active touch trackers; trackerLookup maps fingerId to the tracker so each finger keeps one
	/// tracker across frames.
	/// </summary>
	public ArrayList trackers = new ArrayList();

	public Hashtable trackerLookup = new Hashtable();

	public Texture2D TitleTexture;

	public GUIStyle LevelsButtonStyle;

	public GUIStyle RestartButtonStyle;

	public GUIStyle NextButtonStyle;

	public Texture2D levelfailedtxture;

	public Texture2D LevelPausedTexture;

	public Texture timerbg;

	public GUIStyle ResumeButtonStyle;

	public GUIStyle PausedButtonStyle;

	public static  bool isPaused;

	public GUIStyle labels;

	public int Etimer;

	/// <summary>
	/// Time limit in seconds; once startTime reaches it, showgui sets isCrashed.
	/// </summary>
	public double timeDuration = 160;

	/// <summary>
	/// Seconds since level load plus one, advanced only while the level is running, so it freezes
	/// on completion, crash or pause.
	/// </summary>
	public int startTime;

	public static  bool levelCompleted;

	public static  bool isCrashed;

	/// <summary>
	/// Shared by the success and crash paths, so at most one of those ads shows per level.
	/// </summary>
	public bool isDeathAds = true;

	public bool isheyzapAds = true;

	private Rect pauseRect;

	static public  float besttime;

	public GameObject cemra;

	internal bool tempFlag = true;

	public virtual void Awake()
	{
		startTime = (int)Time.time;
	}

	/// <summary>
	/// Static flags persist across scene loads, so they are reset here before any Update or OnGUI
	/// runs.
	/// </summary>
	public virtual void Start()
	{
		AdsManager.HideBanner();
		AdsManager.ShowBanner();
		PlayerPrefs.SetInt("Intertial", 1);
		PlayerPrefs.Save();
		// Steering stays disabled until Update finds target at or above totaltarget.
		GetComponent<dumpertuchsteering>().enabled = false;
		// centerOfMass is in local space, so this lowers it by 1.5 and moves it 0.1 forward to
		// make the body less prone to tipping.
		this.GetComponent<Rigidbody>().centerOfMass = this.GetComponent<Rigidbody>().centerOfMass + new Vector3(0,  - 1.5f, 0.1f);
		// Dialogs set timeScale to 0 and it persists through LoadLevel, so it must be restored
		// here.
		Time.timeScale = 1;
		PlayMusic();
		cemra.SetActive(false);
		target = 0;
		AccelerateVal = 30;
		isPaused = false;
		levelCompleted = false;
		isCrashed = false;
		pos = new Vector2(20, 20);
		size = new Vector2(80, 20);
		// Cached once; every rect below is built from these sizes, so a later resolution change is
		// not reflected.
		ScreenWidth = Screen.width;
		ScreenHeight = Screen.height;
		setVahicalPeroperties();
		labels.normal.textColor = Color.white;
		labels.fontSize = GetWidth(20);
		labels.font = Resources.Load("28 Days Later_0") as Font;
		labels.fontStyle = FontStyle.Bold;
		labels.normal.textColor = Color.white;
		btnForwardRect1 = new Rect(GetWidth(700), GetHeight(10), GetWidth(90), GetHeight(139));
		btnbackword = new Rect(GetWidth(530), GetHeight(10), GetWidth(90), GetHeight(139));
		tglbtnParkingRect = new Rect(GetWidth(720), GetHeight(160), GetWidth(50), GetHeight(100));
		// These rects are fractions of the screen, whereas the rects above scale from an 800x480
		// layout through GetWidth and GetHeight.
		btnForwardRect = new Rect(0.88f * ScreenWidth, 0.67f * ScreenHeight, 0.08f * ScreenWidth, 0.22f * ScreenHeight);
		btnBackwardRect = new Rect(0.72f * ScreenWidth, 0.77f * ScreenHeight, 0.13f * ScreenWidth, 0.12f * ScreenHeight);
		btnBoostRect = new Rect(0.72f * ScreenWidth, 0.57f * ScreenHeight, 0.13f * ScreenWidth, 0.15f * ScreenHeight);
		pauseRect = new Rect(0.9f * ScreenWidth, 0.01f * ScreenHeight, 0.07f * ScreenWidth, 0.1f * ScreenHeight);
		// Buttons texture
		ForwardButtonNormalText = (Texture)Resources.Load("accel-off");
		ForwardButtonActiveText = (Texture)Resources.Load("accel-on");
		BackwardButtonNormalText = (Texture)Resources.Load("reverse-off");
		BackwardButtonActiveText = (Texture)Resources.Load("reverse-on");
		ParkingToggleBtn = (Texture)Resources.Load("parking");
		timerbg = (Texture)Resources.Load("time");
		ReverseToggleBtn = (Texture)Resources.Load("reverse");
		TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
		levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
		LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
		LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
		RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
		NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
		NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
		ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
		PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause-off");
		PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause-off");
		PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause-off");
	}

	// for the speed
	public virtual  void  FixedUpdate()
	{
		speed = (int)(this.GetComponent<Rigidbody>().velocity.magnitude * 2.237f);
	}

	public virtual void Update()
	{
		// Looked up by name every frame; if either object is missing, the position checks below
		// throw.
		GameObject parkarea = GameObject.Find("parkarea");
		GameObject truck = GameObject.Find("truck");
		if (Input.GetKey(KeyCode.Space))
		{
			brakevaue = 1000;
			print("brake");
		}
		else
		{
			// Reached only in the else branch, which works because GetKey is already false on the
			// frame the key is released.
			if (Input.GetKeyUp("space"))
			{
				brakevaue = 0.0f;
			}
		}
		if (brakevaue <= 0)
		{
			RearRightWheel.brakeTorque = 0;
			RearLeftWheel.brakeTorque = 0;
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			SkiddingScript.skidAt = 1;
		}
		else
		{
			RearRightWheel.brakeTorque = brakevaue;
			RearLeftWheel.brakeTorque = brakevaue;
			FrontLeftWheel.brakeTorque = brakevaue;
			FrontRightWheel.brakeTorque = brakevaue;
			SkiddingScript.skidAt = 0;
		}
		// Completion needs the truck within ±0.8 of parkarea on both x and z, boundaries included,
		// with height ignored; e.g. with parkarea at x=10, a truck at 10.5 passes and one at 10.9
		// fails.
		if (truck.transform.position.x > (parkarea.transform.position.x + 0.8f))
		{
		}
		else
		{
			if (truck.transform.position.x < (parkarea.transform.position.x - 0.8f))
			{
			}
			else
			{
				if (truck.transform.position.z > (parkarea.transform.position.z + 0.8f))
				{
				}
				else
				{
					if (truck.transform.position.z < (parkarea.transform.position.z - 0.8f))
					{
					}
					else
					{
						print("level completed");
						levelCompleted = true;
					}
				}
			}
		}
		// Drag grows with speed, e.g. 25 m/s gives a drag of 0.1.
		this.GetComponent<Rigidbody>().drag = this.GetComponent<Rigidbody>().velocity.magnitude / 250;
		// Averages the front wheel rpm and scales it by the current ratio, e.g. 300 and 500 rpm at
		// ratio 4 give 1600.
		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch reaches the cap of 1 at 65% of MaxEngineRPM, e.g. 1950 when the maximum is 3000.
		this.GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 0.35f;
		if (this.GetComponent<AudioSource>().pitch > 1)
		{
			this.GetComponent<AudioSource>().pitch = 1;
		}
		int touchEventCount = Input.touchCount;
		TruckTracker tracker;
		// Each frame, every tracker is cleaned, then each live touch either updates its tracker or
		// starts a new one, and trackers left not dirty are ended.
		foreach (TruckTracker item in this.trackers)
		{
			item.Clean();
		}
		foreach (Touch touch in Input.touches)
		{
			// A Hashtable returns null for an absent key, and EndTracking stores null, so a finger
			// with no live tracker gets a fresh one.
			tracker = (TruckTracker)trackerLookup[touch.fingerId];
			if (tracker != null)
			{
				tracker.Update(touch);
			}
			else
			{
				tracker = BeginTracking(touch);
			}
		}
		// Dead trackers are collected first because removing from trackers inside its own foreach
		// would throw.
		ArrayList deadTrackers = new ArrayList();
		foreach (TruckTracker item in this.trackers)
		{
			if (!item.isDirty)
			{
				deadTrackers.Add(item);
			}
		}
		foreach (TruckTracker item in deadTrackers)
		{
			EndTracking(item);
		}
		dir.x = Input.acceleration.x * AccelerateVal * Time.deltaTime / 2;
		if (target >= totaltarget)
		{
			// Torque is the engine torque divided by the gear ratio, doubled on boost, e.g. 600 at
			// ratio 4 gives 300 boosted, or 75 with Accelration 0.5.
			if (isBoost)
			{
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 2;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * 2;
			}
			else
			{
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Accelration;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Accelration;
			}
			GetComponent<dumpertuchsteering>().enabled = true;
			FrontLeftWheel.steerAngle = 10 * xAxis;
			FrontRightWheel.steerAngle = 10 * xAxis;
		}
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0.45f * ScreenWidth, 0.001f * ScreenHeight, 0.15f * ScreenWidth, 0.1f * ScreenHeight), timerbg);
		// Uses the startTime set by the previous showgui call, e.g. 160 minus 41 shows 119.
		Etimer = (int)(timeDuration - startTime);
		if (target >= totaltarget)
		{
			// Called on every GUI event while the controls are live.
			cemra.SetActive(true);
			if (ForwardButtonPressed)
			{
				GUI.DrawTexture(btnForwardRect, ForwardButtonActiveText);
			}
			else
			{
				GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
			}
			if (isReversed)
			{
				GUI.DrawTexture(btnBackwardRect, BackwardButtonActiveText);
			}
			else
			{
				GUI.DrawTexture(btnBackwardRect, BackwardButtonNormalText);
			}
			if (isBoost)
			{
				GUI.DrawTexture(btnBoostRect, BoostButtonActiveText);
			}
			else
			{
				GUI.DrawTexture(btnBoostRect, BoostButtonNormalText);
			}
			if (isParkingGear)
			{
				GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
			}
			else
			{
				GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
			}
		}
		if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
		{
			isPaused = true;
		}
		showgui();
	}

	public virtual void showgui()
	{
		// Non-short-circuit & on bools gives the same result as &&.
		if (!levelCompleted & !isCrashed & !isPaused)
		{
			startTime = (int)Time.timeSinceLevelLoad + 1;
		}
		// A timeout is treated as a crash, so it is shown through the Crashed dialog.
		if (!(startTime >= timeDuration))
		{
			GUI.Box(new Rect(0.46f * ScreenWidth, 0.027f * ScreenHeight, 0.2f * ScreenWidth, 0.022f * ScreenHeight), "Time  " + TimerFormat.FormatTime(Etimer), labels);
		}
		else
		{
			isCrashed = true;
		}
		// This runs on every GUI event while the dialog shows, so the unlock is rewritten
		// repeatedly; e.g. level 3 stores "LockedLevel4" as 4, and the ad flag keeps the ad to one
		// showing.
		if (levelCompleted & !isCrashed)
		{
				transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0f;
			GetComponent<AudioSource>().Stop();
			PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
			PlayerPrefs.Save();
			if (isDeathAds)
			{
				AdsManager.HideBanner();
				AdsManager.ShowUnityInterstitial();
				isDeathAds = false;
			}
			ShowDialog(gDialogs.Success);
		}
		// Completing freezes startTime, so the timer cannot expire into a crash once the level is
		// completed.
		if (!levelCompleted & isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0f;
			GetComponent<AudioSource>().Stop();
			if (isDeathAds)
			{
				AdsManager.HideBanner();
				AdsManager.ShowAdmobInterstitial();
				isDeathAds = false;
			}
			ShowDialog(gDialogs.Crashed);
		}
		// isheyzapAds is never reset here, so only the first pause of a level shows an ad.
		if (isPaused && !levelCompleted && !isCrashed)
		{
				transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0f;
			GetComponent<AudioSource>().Stop();
			if (isheyzapAds)
			{
				AdsManager.HideBanner();
				AdsManager.ShowUnityInterstitial();
				isheyzapAds = false;
			}
			ShowDialog(gDialogs.Paused);
		}
	}

	//-----------------------------------------------------------
	public virtual void setVahicalPeroperties()
	{
		// engValue is fixed at 5, adding 250 to EngineTorque on each Start; missing PlayerPrefs
		// keys read as 0.
		engValue = 5;
		susValue = PlayerPrefs.GetInt("SusValue");
		tyrValue = PlayerPrefs.GetInt("TyrValue");
		feulValue = PlayerPrefs.GetInt("FeulValue");
		EngineTorque = EngineTorque + (engValue * 50);
		// Higher susValue lowers the target, e.g. 0 gives (1 - 0.1) / 10 = 0.09 and 9 gives 0.
		float suspi = (1 - ((susValue + 1) / 10f)) / 10;
		// JointSpring is a struct, so each wheel's copy is edited and then assigned back.
		JointSpring spring = FrontLeftWheel.suspensionSpring;
		spring.targetPosition = suspi;
		FrontLeftWheel.suspensionSpring = spring;
		spring = FrontRightWheel.suspensionSpring;
		spring.targetPosition = suspi;
		FrontRightWheel.suspensionSpring = spring;
		spring = RearLeftWheel.suspensionSpring;
		spring.targetPosition = suspi;
		RearLeftWheel.suspensionSpring = spring;
		spring = RearRightWheel.suspensionSpring;
		spring.targetPosition = suspi;
		RearRightWheel.suspensionSpring = spring;
		// Better tyres lower the extremum slip, e.g. tyrValue 0 gives 13 and 4 gives 1.
		float fricEx = 16 - ((tyrValue + 1) * 3);
		// WheelFrictionCurve is also a struct, so the same copy, edit and assign pattern is
		// needed.
		WheelFrictionCurve friction = FrontLeftWheel.forwardFriction;
		friction.extremumSlip = fricEx;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.extremumSlip = fricEx;
		FrontRightWheel.forwardFriction = friction;
		friction = RearLeftWheel.forwardFriction;
		friction.extremumSlip = fricEx;
		RearLeftWheel.forwardFriction = friction;
		friction = RearRightWheel.forwardFriction;
		friction.extremumSlip = fricEx;
		RearRightWheel.forwardFriction = friction;
	}

	/// <summary>
	/// At or above MaxEngineRPM, scans up from gear 0 for the first ratio that puts the left front
	/// wheel under the maximum; e.g. with ratios 4, 3, 2 at 900 rpm the results are 3600, 2700 and
	/// 1800, so gear 1 is chosen against 3000. At or below MinEngineRPM, scans down from the top
	/// for the first ratio above the minimum. If no ratio matches, the gear is kept.
	/// </summary>
	public virtual  void  ShiftGears()
	{
		int newIdx;
		if (EngineRPM >= MaxEngineRPM)
		{
			newIdx = CurrentGear;
			int i = 0;
			while (i < this.GearRatio.Length)
			{
				if ((this.FrontLeftWheel.rpm * this.GearRatio[i]) < MaxEngineRPM)
				{
					newIdx = i;
					break;
				}
				i++;
			}
			this.CurrentGear = newIdx;
		}
		if (EngineRPM <= MinEngineRPM)
		{
			newIdx = CurrentGear;
			int i = this.GearRatio.Length - 1;
			while (i >= 0)
			{
				if ((this.FrontLeftWheel.rpm * this.GearRatio[i]) > MinEngineRPM)
				{
					newIdx = i;
					break;
				}
				i--;
			}
			this.CurrentGear = newIdx;
		}
	}

	/// <summary>
	/// Scales from a 480-high layout, with the float product truncated before integer division,
	/// e.g. 139 on a 960 screen gives 27800 / 100 = 278.
	/// </summary>
	public virtual  int GetHeight(float value)
	{
		float Perc = (value * 100) / 480;
		return (int)(Screen.height * Perc) / 100;
	}

	/// <summary>
	/// Scales from an 800-wide layout, e.g. 700 on a 1280 screen gives 112000 / 100 = 1120.
	/// </summary>
	public virtual  int GetWidth(float value)
	{
		float Perc = (value * 100) / 800;
		return (int)(Screen.width * Perc) / 100;
	}

	public virtual  void  PlayMusic()
	{
		// Engine audio starts only when the menu's sound setting is on.
		if (MainMenuNew.IsSound)
		{
			GetComponent<AudioSource>().Play();
		}
	}

	public virtual  void  StopMusic()
	{
		GetComponent<AudioSource>().Stop();
	}

	public virtual  IEnumerator SkidSound()
	{
		yield return new WaitForSeconds(2);
	}

	/// <summary>
	/// Registers the tracker in both collections so later frames find it by fingerId.
	/// </summary>
	public virtual  TruckTracker BeginTracking(Touch touch)
	{
		TruckTracker tracker = new TruckTracker(touch);
		this.trackers.Add(tracker);
		this.trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	/// <summary>
	/// The lookup entry is set to null rather than removed, which the null check in Update relies
	/// on.
	/// </summary>
	public virtual  void  EndTracking(TruckTracker tracker)
	{
		tracker.End();
		this.trackers.Remove(tracker);
		this.trackerLookup[tracker.fingerId] = null;
	}

	/// <summary>
	/// Called from OnGUI on every GUI event, so each button is drawn and tested per event. Main
	/// menu and restart load scenes by name, and Next loads the following build index.
	/// </summary>
	public virtual void ShowDialog(gDialogs dialog)
	{
		if (dialog == gDialogs.Success)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), TitleTexture);
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("main manu");
			}
			if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, NextButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
		else
		{
			if (dialog == gDialogs.Crashed)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelfailedtxture);
				if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle))
				{
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
				{
					Application.LoadLevel("main manu");
				}
			}
			else
			{
				if (dialog == gDialogs.TimeOver)
				{
					// This dialog uses fixed pixel offsets rather than screen fractions.
					GUI.DrawTexture(new Rect(Screen.width / 2 - 380, Screen.height / 2 - 230, 280, 200), levelfailedtxture);
					if (GUI.Button(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 150, 140, 30), string.Empty, RestartButtonStyle))
					{
						Application.LoadLevel(Application.loadedLevelName);
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 100, 140, 30), string.Empty, LevelsButtonStyle))
					{
						Application.LoadLevel("main manu");
					}
				}
				else
				{
					if (dialog == gDialogs.Paused)
					{
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LevelPausedTexture);
						// Resume undoes the pause freeze, but it leaves isheyzapAds as it is, so a
						// later pause shows no ad.
						if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, ResumeButtonStyle))
						{
							AdsManager.ShowBanner();
							isPaused = false;
							Time.timeScale = 1f;
							GetComponent<AudioSource>().Play();
						}
						if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle))
						{
							Application.LoadLevel(Application.loadedLevelName);
						}
						if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
						{
							Application.LoadLevel("main manu");
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
