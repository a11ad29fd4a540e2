/*
 * Drives a player vehicle through its two front wheel colliders and draws its touch HUD, countdown
 * and end-of-level screens with Unity's immediate-mode GUI. Update reads the space key for
 * braking, derives engine RPM from the wheels, lets ShiftGears choose a gear, tracks touches, and
 * applies torque and steering scaled by the static Accelration and steervalue. OnGUI draws the
 * controls from static button flags and then calls showgui, which advances the clock and, once the
 * level is completed, crashed or paused, freezes time and opens the matching ShowDialog screen.
 * Many flags are static and so outlive a scene load, which is why Start resets them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_Script23 : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;

	[System.NonSerialized]
	public static bool IsLoaded = false;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;

	/// <summary>
	/// Recomputed each Update from the front wheel rpm and the current gear ratio; ShiftGears reads
	/// it straight after.
	/// </summary>
	float EngineRPM;
	/// <summary>
	/// Indexed by CurrentGear in Update and ShiftGears, so it needs at least one entry and
	/// CurrentGear must stay a valid index, or those lookups throw.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear = 0;
	public AudioClip enginstartsound;
	public AudioClip Idlesound;

	[System.NonSerialized]
	public static bool isParkingGear = true;

	/// <summary>
	/// Counted against totaltarget; Update marks the level complete once the two are equal, and
	/// Start sets it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int target;
	[System.NonSerialized]
	public static bool ForwardButtonPressed;
	[System.NonSerialized]
	public static bool isReversed = false;
	[System.NonSerialized]
	public static bool LeftButtonPressed;
	[System.NonSerialized]
	public static bool RightButtonPressed;
	[System.NonSerialized]
	public static bool LifterUpButtonPressed;
	[System.NonSerialized]
	public static bool LifterDownButtonPressed;
	[System.NonSerialized]
	public static Rect btnForwardRect;
	[System.NonSerialized]
	public static Rect tglbtnParkingRect;
	[System.NonSerialized]
	public static Rect btnBackwardRect;
	[System.NonSerialized]
	public static Rect LeftbuttonRect;
	[System.NonSerialized]
	public static Rect RightbuttonRect;
	[System.NonSerialized]
	public static Rect LifterupbuttonRect;
	[System.NonSerialized]
	public static Rect LifterdownbuttonRect;
	/// <summary>
	/// Accelration and steervalue are only read in this class, never assigned; Update multiplies
	/// the motor torque and steer angle by them.
	/// </summary>
	[System.NonSerialized]
	public static float Accelration;
	[System.NonSerialized]
	public static float steervalue;

	public int totaltarget;
	public Texture ParkingToggleBtn;
	public Texture ReverseToggleBtn;
	public Texture ForwardButtonNormalText;
	public Texture ForwardButtonActiveText;
	public Texture BackwardButtonNormalText;
	public Texture BackwardButtonActiveText;
	public Texture LeftButtonActiveText;
	public Texture LeftButtonNormalText;
	public Texture RightButtonActiveText;
	public Texture RightButtonNormalText;
	public Texture LifterUpButtonNormalText;
	public Texture LifterUpButtonActiveText;
	public Texture LifterDownButtonNormalText;
	public Texture LifterDownButtonActiveText;
	public Texture timerbg;

	public GameObject leftside;
	public GameObject back;
	public GameObject front;
	public GameObject rightside;
	public GameObject top;
	/// <summary>
	/// Holds the view the next camera-button press activates, not the view on screen.
	/// </summary>
	CameraAngles1 cameraCurrentView = CameraAngles1.back;
	public GUIStyle CameraButtonStyle;
	Rect CameraRect;

	public int ScreenWidth;
	public int ScreenHeight;
	/// <summary>
	/// Live touch trackers; trackerLookup maps a fingerId to its tracker, or to null after
	/// EndTracking.
	/// </summary>
	public ArrayList trackers = new ArrayList();
	public Hashtable trackerLookup = new Hashtable();
	public Texture2D TitleTexture;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle RestartButtonStyle;
	public GUIStyle NextButtonStyle;
	public Texture2D levelfailedtxture;
	public Texture2D LevelPausedTexture;
	public GUIStyle ResumeButtonStyle;
	public GUIStyle PausedButtonStyle;
	public Texture2D steerbg;
	Rect GroupRect;
	Rect pauseRect;
	bool isPaused= false;
	[System.NonSerialized]
	public static bool levelCompleted = false;
	[System.NonSerialized]
	public static bool isCrashed = false;
	public bool IsSound = true;
	/// <summary>
	/// After the first OnGUI call this holds seconds since level load plus one, refreshed by
	/// showgui while play runs; OnGUI subtracts it from timeDuration to get Etimer.
	/// </summary>
	public int startTime = 0;

	public int Etimer;
	public int timer;

	public double timeDuration = 160f;
	public GUIStyle labels;
	/// <summary>
	/// Shared by the success and crash branches of showgui, so only the first of them in a scene
	/// shows an interstitial; isheyzapAds limits the pause ad the same way.
	/// </summary>
	public bool isDeathAds = true;
	public bool isheyzapAds = true;
	[System.NonSerialized]
	public static float brakevaue = 0;


	public virtual void Awake()
	{
		// Seeds startTime before the first frame; showgui overwrites it on the first OnGUI call.
		startTime = (int)Time.time;
	}

	public virtual void Start()
	{
		AdsManager.HideBanner();
		AdsManager.ShowBanner();
		PlayerPrefs.SetInt("Intertial",1);
		PlayerPrefs.Save();

		PlayerPrefs.SetString("Unity","False");
		PlayerPrefs.Save();
		// Moves the centre of mass to -1.5 on the body's local y axis, below its origin, which
		// makes the car harder to tip over.
		float newCOM = -1.5f;
		Vector3 COM = GetComponent<Rigidbody>().centerOfMass;
		COM.y = newCOM;
		GetComponent<Rigidbody>().centerOfMass = COM;
		// The end and pause screens set timeScale to 0 and their Restart and Next buttons reload
		// while it is still 0, so it must be restored here.
		Time.timeScale = 1;
	
		labels.normal.textColor = Color.white;
		labels.fontSize = GetWidth(20);
		labels.font = Resources.Load("28 Days Later_0")as Font;
		labels.fontStyle = FontStyle.Bold;

		// Static fields keep their values across scene loads, so every shared flag is reset here
		// or a reload would start already crashed, completed or counted.
		target = 0;
		ScreenWidth = Screen.width;
		ScreenHeight = Screen.height;
		isPaused = false;
		levelCompleted = false;
		isCrashed = false;
		IsLoaded = false;
		isParkingGear=true;
		// CameraRect and tglbtnParkingRect scale from an 800x480 layout through GetWidth and
		// GetHeight, while the other control rects are plain fractions of the screen size.
		CameraRect = new Rect(GetWidth(730), GetHeight(70), GetWidth(60), GetHeight(59));
		CameraButtonStyle.normal.background = Resources.Load ("camera") as Texture2D;
		btnForwardRect = new Rect(0.88f * ScreenWidth,0.67f * ScreenHeight, 0.08f * ScreenWidth, 0.22f * ScreenHeight);
		btnBackwardRect = new Rect(0.72f * ScreenWidth, 0.77f * ScreenHeight, 0.13f * ScreenWidth, 0.12f * ScreenHeight); 
		LeftbuttonRect = new Rect(0.01f * ScreenWidth,0.66f * ScreenHeight, 0.1f * ScreenWidth, 0.2f * ScreenHeight); 
		RightbuttonRect = new Rect(0.15f * ScreenWidth,0.66f * ScreenHeight, 0.1f * ScreenWidth, 0.2f * ScreenHeight);
		LifterupbuttonRect = new Rect(0.01f * ScreenWidth, 0.3f *ScreenHeight, 0.08f *ScreenWidth, 0.1f * ScreenHeight);
		LifterdownbuttonRect = new Rect(0.01f * ScreenWidth, 0.5f * ScreenHeight, 0.08f * ScreenWidth, 0.1f * ScreenHeight); 
		pauseRect = new Rect(0.9f * ScreenWidth, 0.01f * ScreenHeight, 0.07f * ScreenWidth, 0.1f * ScreenHeight);
		tglbtnParkingRect=new Rect(GetWidth(720),GetHeight(160),GetWidth(50),GetHeight(130));
		ForwardButtonNormalText = Resources.Load("accel-off") as Texture;											
		ForwardButtonActiveText = Resources.Load("accel-on") as Texture;
		BackwardButtonNormalText = Resources.Load("reverse-off") as Texture;	
		BackwardButtonActiveText = Resources.Load("reverse-on") as Texture;		
		LeftButtonNormalText= Resources.Load ("left-off") as Texture;
		LeftButtonActiveText= Resources.Load ("left-h") as Texture;
		RightButtonNormalText= Resources.Load ("Right-off") as Texture;
		RightButtonActiveText= Resources.Load ("Right-h") as Texture;
		ParkingToggleBtn=Resources.Load ("parking") as Texture;
		ReverseToggleBtn=Resources.Load ("reverse") as Texture;
		LifterUpButtonNormalText = Resources.Load("Lifterup-off") as Texture;											
		LifterUpButtonActiveText = Resources.Load("Lifterup-on") as Texture;

		LifterDownButtonNormalText = Resources.Load("Lifterdown-off") as Texture;											
		LifterDownButtonActiveText = Resources.Load("Lifterdown-on") as Texture;
		enginstartsound= Resources.Load ("sound/startsound")as AudioClip;
		Idlesound=Resources.Load ("sound/lifter")as AudioClip;
		timerbg = Resources.Load ("time")as Texture;

		labels.normal.textColor = Color.white;
		TitleTexture=Resources.Load ("level-cmplted-frame")as Texture2D;
		levelfailedtxture=Resources.Load ("failed-frame")as Texture2D;
		LevelPausedTexture=Resources.Load ("pause-menu-frame")as Texture2D;

		LevelsButtonStyle.normal.background= Resources.Load("main-menu-btn-off")as Texture2D;
		LevelsButtonStyle.hover.background = Resources.Load("main-menu-btn-on")as Texture2D;
		LevelsButtonStyle.active.background = Resources.Load("main-menu-btn-on")as Texture2D;

		RestartButtonStyle.normal.background= Resources.Load("restart-btn-off")as Texture2D;
		RestartButtonStyle.hover.background = Resources.Load("restart-btn-on")as Texture2D;
		RestartButtonStyle.active.background = Resources.Load("restart-btn-on")as Texture2D;

		NextButtonStyle.normal.background= Resources.Load("next-btn-off")as Texture2D;
		NextButtonStyle.hover.background = Resources.Load("next-btn-on")as Texture2D;
		NextButtonStyle.active.background = Resources.Load("next-btn-on")as Texture2D;
		ResumeButtonStyle.normal.background= Resources.Load("resume-btn-off")as Texture2D;
		ResumeButtonStyle.hover.background = Resources.Load("resume-btn-on")as Texture2D;
		ResumeButtonStyle.active.background = Resources.Load("resume-btn-on")as Texture2D;
		PausedButtonStyle.normal.background= Resources.Load("pause-off")as Texture2D;
		PausedButtonStyle.hover.background = Resources.Load("pause-off")as Texture2D;
		PausedButtonStyle.active.background = Resources.Load("pause-off")as Texture2D;
		GroupRect = new Rect(Screen.width/2-200, Screen.height/2-200, 350, 350);

		// The start sound plays once; the idle clip becomes the source's main clip and starts
		// after 2 seconds, so the two overlap only at the start.
		GetComponent<AudioSource>().PlayOneShot (enginstartsound);
		GetComponent<AudioSource>().clip = Idlesound;
		GetComponent<AudioSource>().PlayDelayed (2);

		// Only the leftside view is active at first; cameraCurrentView starts at back, the view
		// the first press activates.
		leftside.SetActive(true);
		back.SetActive(false);
		front.SetActive(false);
		rightside.SetActive(false);
		top.SetActive(false);
	}


	public virtual void Update()
	{
		// GetKey holds the brake at 1000 for every frame the key is down; GetKeyUp clears it on
		// the release frame.
		if(Input.GetKey("space"))
			brakevaue=1000f;
		else if(Input.GetKeyUp("space"))
			brakevaue=0f;

		// Only the front wheels receive brake torque, and it is written every frame so a released
		// brake is cleared at once.
		if(brakevaue>0)
		{
			FrontLeftWheel.brakeTorque = brakevaue;
			FrontRightWheel.brakeTorque = brakevaue;
		}else
		{
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
		}
		// Drag grows with speed, so faster movement is damped more: at 25 m/s drag is 25 / 250 =
		// 0.1.
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250;

		// Averages the two front wheels and scales by the gear ratio: wheels at 400 and 600 rpm
		// with ratio 4 give 500 * 4 = 2000.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio [CurrentGear];
		ShiftGears ();
		// Pitch runs from 1 at standstill upward with RPM and is capped at 2: 2000 / 3000 gives
		// about 1.67, while 4500 / 3000 gives 2.5 and is clamped to 2.
		GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		if (GetComponent<AudioSource>().pitch > 2.0f) {GetComponent<AudioSource>().pitch = 2.0f;}
		// Every tracker is cleaned before this frame's touches are matched; afterwards any tracker
		// whose isDirty is false is treated as finished.
		foreach (TouchTracker1 tracker in trackers)
		{
			tracker.Clean();
		}
		// Process all touches:
		foreach (Touch touch in Input.touches)
		{
			// The Hashtable indexer yields null both for an unseen fingerId and for one cleared by
			// EndTracking, so either case starts a new tracker.
			TouchTracker1 tracker = (TouchTracker1) trackerLookup[touch.fingerId];
			if (tracker != null)
				tracker.Update(touch);
			else
				tracker = BeginTracking(touch);
		}
		// Remove any old touches:
		ArrayList oldTouches = new ArrayList();
		// Finished trackers are gathered first and ended in a second loop, because removing from
		// an ArrayList while iterating over it would throw.
		foreach (TouchTracker1 tracker in trackers)
		{
			if (!tracker.isDirty)
			{
				oldTouches.Add(tracker);
			}
		}
		foreach (TouchTracker1 tracker in oldTouches)
		{
			EndTracking(tracker);
		}
		// With totaltarget at 0 this is true on the first Update, so the level counts as complete
		// at once.
		if (target==totaltarget)
			levelCompleted= true;

		// Torque is negated and divided by the gear ratio, so higher ratios give less torque: 600
		// / 2 * 1 = 300, applied as -300.
		FrontLeftWheel.motorTorque = -(EngineTorque / GearRatio [CurrentGear])*Accelration;
		FrontRightWheel.motorTorque = -(EngineTorque / GearRatio [CurrentGear])*Accelration;
		// A steervalue of 1 gives -20 degrees and -1 gives +20; both front wheels always share the
		// same angle.
		FrontLeftWheel.steerAngle =  ((-20)*steervalue);
		FrontRightWheel.steerAngle = (-20)*steervalue;
	}


	/// <summary>
	/// Above MaxEngineRPM this picks the lowest-index gear whose ratio brings the left wheel's rpm
	/// under the maximum; below MinEngineRPM it picks the highest-index gear that lifts it over the
	/// minimum. When no gear qualifies, CurrentGear stays as it was. With ratios [4, 2, 1], a left
	/// wheel at 1000 rpm and gear 0 (4000 RPM), index 0 gives 4000 and fails, index 1 gives 2000
	/// and is chosen.
	/// </summary>
	public virtual void ShiftGears()
	{

		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++) {
				if (FrontLeftWheel.rpm * GearRatio [i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear = CurrentGear;
			// Going backward the wheel rpm is negative, so EngineRPM sits below the minimum but no
			// product can exceed it, and the gear stays unchanged.
			for (int i = (GearRatio.Length)-1; i >= 0; i--) {
				if (FrontLeftWheel.rpm * GearRatio [i] > MinEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}

	/// <summary>
	/// Sets the static isCrashed flag, which showgui turns into the crash screen on the next GUI
	/// pass.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "crashed") {
			print ("crasheddd");
			isCrashed = true;	
		}
	}

	public virtual void OnGUI()
	{

		// Etimer is the seconds left, from the startTime that showgui last set: 160 - 11 gives
		// 149. showgui runs after this line, so the shown value trails by one GUI pass.
		Etimer=(int)(timeDuration-startTime);

		GUI.DrawTexture(new Rect( 0.45f * ScreenWidth, 0.001f * ScreenHeight, 0.15f * ScreenWidth, 0.1f * ScreenHeight),timerbg);
		GUI.DrawTexture(new Rect( 0.01f * ScreenWidth, 0.001f * ScreenHeight, 0.15f * ScreenWidth, 0.1f * ScreenHeight),timerbg);

		// GUI.Button returns true only on the click event, so each press moves the camera one step
		// through the cycle.
		if(GUI.Button(CameraRect,string.Empty,CameraButtonStyle))
			setCameraView();

		// The movement controls are drawn, not buttons: their textures only reflect the static
		// pressed flags, and clicks on them are not handled here.
		if(ForwardButtonPressed)
			GUI.DrawTexture(btnForwardRect, ForwardButtonActiveText);
		else
			GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);

		if(isReversed)
			GUI.DrawTexture(btnBackwardRect, BackwardButtonActiveText);
		else
			GUI.DrawTexture(btnBackwardRect, BackwardButtonNormalText);

		if(LeftButtonPressed)
			GUI.DrawTexture(LeftbuttonRect, LeftButtonActiveText);
		else
			GUI.DrawTexture(LeftbuttonRect,LeftButtonNormalText);			

		if(RightButtonPressed)
			GUI.DrawTexture(RightbuttonRect, RightButtonActiveText);
		else
			GUI.DrawTexture(RightbuttonRect,RightButtonNormalText);

		if(isParkingGear)
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
		else
			GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);

		// Only raises the flag; showgui does the freezing and shows the pause screen.
		if(GUI.Button(pauseRect,string.Empty,PausedButtonStyle))
			isPaused= true;

		// The target box uses pixel sizes, while its position scales with the screen.
		GUI.Box(new Rect (0.025f * ScreenWidth,0.028f * ScreenHeight,200,40), "Target : "+ target + "/" + totaltarget, labels);

		showgui ();
	}

	/// <summary>
	/// Registers a new finger in both the list and the lookup so the next Update can find it by
	/// fingerId.
	/// </summary>
	public virtual TouchTracker1 BeginTracking(Touch touch)
	{
		TouchTracker1 tracker = new TouchTracker1(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	/// <summary>
	/// The lookup entry is set to null instead of removed, which Update reads the same as a missing
	/// key.
	/// </summary>
	public virtual void EndTracking(TouchTracker1 tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		trackerLookup[tracker.fingerId] = null;
	}

	/// <summary>
	/// The ending branches are mutually exclusive: completion wins only without a crash, a crash
	/// only without completion, and a pause only when neither holds. While one of them is active
	/// this runs on every GUI pass, so the freeze, the save and the dialog repeat each frame.
	/// </summary>
	public virtual void showgui()
	{
		// The clock advances only during live play, so completion, a crash or a pause freeze
		// startTime and with it Etimer.
		if (!levelCompleted && !isCrashed && !isPaused) {
			startTime =(int)((Time.timeSinceLevelLoad) + 1);
		}
		// Time running out is treated as a crash: when timeSinceLevelLoad reaches 159.2, startTime
		// becomes 160, which is not below 160, so isCrashed is set.
		if (startTime < timeDuration)
			GUI.Box (new Rect (0.46f * ScreenWidth, 0.028f * ScreenHeight, 0.2f * ScreenWidth, 0.022f * ScreenHeight), "Time  " + TimerFormat.FormatTime (Etimer), labels);
		else
			isCrashed = true;

		if (levelCompleted && !isCrashed) {
			transform.GetComponent<Rigidbody>().Sleep ();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();

			// Stores the next build index under a key made from that index, so finishing level 3
			// writes key LockedLevel4 with value 4.
			PlayerPrefs.SetInt ("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
			PlayerPrefs.Save ();
			// The ad flag is cleared after the first call so the interstitial is not requested
			// again on later GUI passes.
			if (isDeathAds) {
				AdsManager.HideBanner ();
				AdsManager.ShowUnityInterstitial ();
				isDeathAds = false;
			}
			ShowDialog (eDialogs2.Success);
		}
		else if(!levelCompleted &&  isCrashed){
			transform.GetComponent<Rigidbody>().Sleep ();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();

			if (isDeathAds) {
				AdsManager.HideBanner ();
				AdsManager.ShowAdmobInterstitial ();

				isDeathAds = false;
			}
			ShowDialog (eDialogs2.Crashed);
		}
		else if(isPaused && !levelCompleted &&  !isCrashed){
			transform.GetComponent<Rigidbody>().Sleep ();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();
			if (isheyzapAds) {
				AdsManager.HideBanner ();
				AdsManager.ShowUnityInterstitial ();
				isheyzapAds = false;
			}
			ShowDialog (eDialogs2.Paused);
		}
	}

	/// <summary>
	/// Draws one full-screen frame plus buttons for the chosen outcome and handles their clicks
	/// directly by loading a scene or resuming. Success offers the main menu, a restart and the
	/// next build index.
	/// </summary>
	public virtual void ShowDialog(eDialogs2 dialog)
	{
		if (dialog == eDialogs2.Success) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), TitleTexture);

			//*****************LevelsButton********************
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
				Application.LoadLevel ("main manu");
			//****************RestartButton**********************
			if (GUI.Button (new Rect (Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle))
				Application.LoadLevel (Application.loadedLevelName);
			//******************NextButton********************
			if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, NextButtonStyle))
				Application.LoadLevel (Application.loadedLevel + 1);

		} else if (dialog == eDialogs2.Crashed) {
			
			// Crash and time-out share this screen, with Restart on the left and the main menu on
			// the right.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelfailedtxture);
			//****************RestartButton**********************
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle)) {
				Application.LoadLevel (Application.loadedLevelName);
			}
			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
				Application.LoadLevel ("main manu");


		} else if (dialog == eDialogs2.TimeOver) {

			// Unlike the other screens, this layout uses fixed pixel offsets from the screen
			// centre, so it does not scale with resolution.
			GUI.DrawTexture(new Rect(Screen.width / 2 - 380 , Screen.height / 2-230, 280, 200), levelfailedtxture);
			// RestartButton
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - 150, 140, 30), string.Empty, RestartButtonStyle))
				Application.LoadLevel (Application.loadedLevelName);
			if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height / 2 - 100, 140, 30), string.Empty, LevelsButtonStyle))
				Application.LoadLevel ("main manu");
		}
		else if (dialog == eDialogs2.Paused) {

			// Pause offers Resume, Restart and the main menu.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LevelPausedTexture);
			//*****************ResumeButton********************
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, ResumeButtonStyle)) {
				// Resume undoes the freeze from showgui: it shows the banner, clears isPaused so
				// the clock runs again, and restarts the audio that was stopped. isheyzapAds stays
				// false, so a later pause shows no ad.
				AdsManager.ShowBanner ();
				isPaused = false;
				Time.timeScale = 1;
				GetComponent<AudioSource>().Play ();
			}
			//****************RestartButton**********************
			if (GUI.Button (new Rect (Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, RestartButtonStyle)) {
				Application.LoadLevel (Application.loadedLevelName);
			}
			//*****************LevelsButton********************
			if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty, LevelsButtonStyle))
				Application.LoadLevel ("main manu");
		}
	}



	/// <summary>
	/// Each branch activates the view named by cameraCurrentView, then advances it in the cycle
	/// leftside, back, front, rightside, top and back to leftside.
	/// </summary>
	public virtual void setCameraView()
	{
		if(cameraCurrentView == CameraAngles1.leftside)
		{
			print("leftside");
			leftside.SetActive(true);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(false);
			cameraCurrentView = CameraAngles1.back;
		}
		else if(cameraCurrentView == CameraAngles1.back)
		{
			print("babk");
			leftside.SetActive(false);
			back.SetActive(true);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(false);
			cameraCurrentView = CameraAngles1.front;
		}
		else if(cameraCurrentView == CameraAngles1.front)
		{
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(true);
			rightside.SetActive(false);
			top.SetActive(false);
			cameraCurrentView = CameraAngles1.rightside;
		}
		else if(cameraCurrentView == CameraAngles1.rightside)
		{
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(true);
			top.SetActive(false);
			cameraCurrentView = CameraAngles1.top;
		}
		else if(cameraCurrentView == CameraAngles1.top)
		{
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(true);
			cameraCurrentView = CameraAngles1.leftside;
		}
		
	}
	
	/// <summary>
	/// Converts a height from the 480-pixel reference layout to the current screen: 59 on a
	/// 960-pixel-high screen gives 59 * 100 / 480 = 12.29 percent, and 960 * 12.29 / 100 = 118.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float ht = value*100/480;// (as per default resolution : Width = 800 and height = 480) value / "what we are dealing" * 100 = "result in %" ;
		return (int)((Screen.height*ht)/100);
	}
	
	/// <summary>
	/// Same conversion on the 800-pixel reference width: 730 on a 1600-pixel-wide screen gives
	/// 91.25 percent, so 1460.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float ht=value*100/800;// (as per default resolution : Width = 800 and height = 480) value / "what we are dealing" * 100 = "result in %" ;
		return (int)((Screen.width*ht)/100);
	}
}
