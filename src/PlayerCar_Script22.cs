/*
 * Drives a player car in a Unity level and draws its in-game HUD and end-of-level dialogs with the
 * immediate-mode GUI. Start resets the shared static flags, lowers the rigidbody's centre of mass,
 * lays out the controls relative to screen size, and loads textures and sounds from Resources.
 * Each Update applies braking, drag, gear shifting, engine pitch, and the static Accelration and
 * steervalue inputs to the two front WheelColliders, and keeps one TouchTracker per finger. OnGUI
 * draws the controls and timer, then showgui turns the static isPaused, isCrashed and
 * levelCompleted flags into a frozen game with at most one dialog from ShowDialog.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class PlayerCar_Script22 : MonoBehaviour {

    public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	/// <summary>
	/// Reset to false in Start and set true in Update once target equals totaltarget.
	/// </summary>
	public static  bool IsLoaded;
	public float[] GearRatio;
	public int CurrentGear;
	public AudioClip  enginstartsound;
	public AudioClip  Idlesound;
	
	/// <summary>
	/// Counter shown as "Target : target/totaltarget". Start resets it to 0, and Update compares it
	/// with totaltarget.
	/// </summary>
	public static int target;
	/// <summary>
	/// This class only reads these flags, to choose the active or normal texture for each control
	/// in OnGUI.
	/// </summary>
	public static bool ForwardButtonPressed;
	public static bool isReversed;
	public static bool LeftButtonPressed;
	public static bool RightButtonPressed;
	public static bool LifterUpButtonPressed;
	public static bool LifterDownButtonPressed;
	/// <summary>
	/// Static rects, rebuilt in Start from the current screen size.
	/// </summary>
	public static Rect btnForwardRect;
	public static Rect btnBackwardRect;
	public static Rect LeftbuttonRect;
	public static Rect RightbuttonRect;
	public static Rect LifterupbuttonRect;
	public static Rect LifterdownbuttonRect;
	public static Rect tglbtnParkingRect;
	/// <summary>
	/// Chooses between the parking and reverse textures drawn at tglbtnParkingRect.
	/// </summary>
	public static bool isParkingGear=true;
	/// <summary>
	/// Read every Update: Accelration scales the front wheels' motor torque, and steervalue scales
	/// their steer angle.
	/// </summary>
	public static float Accelration;
	public static float steervalue;
	
	public int totaltarget;
	public Texture  ParkingToggleBtn;
	public Texture  ReverseToggleBtn;
	public Texture  ForwardButtonNormalText;
	public Texture  ForwardButtonActiveText;
	public Texture  BackwardButtonNormalText;
	public Texture  BackwardButtonActiveText;
	public Texture  LeftButtonActiveText;
	public Texture  LeftButtonNormalText;
	public Texture  RightButtonActiveText;
	public Texture  RightButtonNormalText;
	public Texture  LifterUpButtonNormalText;
	public Texture  LifterUpButtonActiveText;
	public Texture  LifterDownButtonNormalText;
	public Texture  LifterDownButtonActiveText;
	public Texture  timerbg;
	
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	/// <summary>
	/// The average front-wheel rpm times the current gear ratio, recomputed each Update. It feeds
	/// ShiftGears, the engine pitch and velocity.
	/// </summary>
	private float EngineRPM;
	public GameObject  leftside;
	public GameObject  back;
	public GameObject  front;
	public GameObject  rightside;
	public GameObject  top;
	private CameraAngles cameraCurrentView= CameraAngles.back;
	
	public GUIStyle  CameraButtonStyle;
	private Rect CameraRect;
	public int ScreenWidth;
	public int ScreenHeight;
	

	/// <summary>
	/// trackers holds one TouchTracker per finger. trackerLookup maps a fingerId to its tracker, or
	/// to null once that tracker has ended.
	/// </summary>
	public ArrayList  trackers= new ArrayList();
	public Hashtable  trackerLookup= new Hashtable();

	public Texture2D  TitleTexture;
	public GUIStyle  LevelsButtonStyle;
	public GUIStyle  RestartButtonStyle;
	public GUIStyle  NextButtonStyle;
	public Texture2D  levelfailedtxture;
	public Texture2D  LevelPausedTexture;
	public GUIStyle  ResumeButtonStyle;
	public GUIStyle  PausedButtonStyle;
	
	public Texture2D  steerbg;
	private Rect GroupRect;
	private Rect pauseRect;
	public static bool isPaused;
	public static bool levelCompleted;
	/// <summary>
	/// Copied from EngineRPM each Update, so it is in engine rpm, not world speed.
	/// </summary>
	public static float velocity;
	public static bool isCrashed;
	public bool IsSound= true;
	/// <summary>
	/// Whole seconds. Etimer = timeDuration - startTime is the countdown that is shown, and
	/// startTime reaching timeDuration ends the run.
	/// </summary>
	public int startTime;
	public int Etimer;
	public int timer;
	public double timeDuration= 160;
	public GUIStyle  labels;
	
	/// <summary>
	/// Each flag allows one interstitial per scene load. isDeathAds is shared by the success and
	/// crash paths, so only the first of them shows an ad.
	/// </summary>
	public bool isDeathAds = true;
	public bool isheyzapAds = true;
	
	
	public virtual void  Awake (){
		
		startTime= (int) Time.time;
	}
	
	public virtual void  Start (){
		AdsManager.HideBanner ();
		AdsManager.ShowBanner ();
		PlayerPrefs.SetInt ("Intertial",1);
		PlayerPrefs.Save ();
		PlayerPrefs.SetString ("Unity","False");
		PlayerPrefs.Save ();
		// centerOfMass returns a Vector3 copy, so it is edited and then assigned back. A local y
		// of -1.5 lowers the mass, which makes the body harder to tip.
		float newCOM= -1.5f;
		Vector3  COM= GetComponent<Rigidbody>().centerOfMass;
		COM.y= newCOM;
		GetComponent<Rigidbody>().centerOfMass= COM;
		// Time.timeScale and static fields keep their values across scene loads, and the dialogs
		// set timeScale to 0. They are reset here so that a restart begins unfrozen.
		Time.timeScale= 1;
		velocity=0;
		labels.normal.textColor= (Color.green);
		// Scales against an 800-pixel reference width: on a 1280-wide screen, GetWidth(20) gives
		// 32.
		labels.fontSize= GetWidth (20);
		labels.font = Resources.Load ("28 Days Later_0") as Font;
		labels.fontStyle= FontStyle.Bold;
		
		target =0;
		ScreenWidth= Screen.width;
		ScreenHeight= Screen.height;
		isPaused= false;
		levelCompleted= false;
		isCrashed= false;
		IsLoaded= false;
		isParkingGear= true;
		CameraButtonStyle.normal.background= (Texture2D)(Resources.Load("camera"));

		
		// Fractions of the screen: at 1280x720 the forward rect sits at (1126.4, 446.4) and is
		// 102.4x158.4.
		btnForwardRect= new Rect((0.88f*ScreenWidth), (0.62f*ScreenHeight), (0.08f*ScreenWidth), (0.22f*ScreenHeight));
		btnBackwardRect= new Rect((0.72f*ScreenWidth), (0.72f*ScreenHeight), (0.13f*ScreenWidth), (0.12f*ScreenHeight));
		LeftbuttonRect= new Rect((0.01f*ScreenWidth), (0.62f*ScreenHeight), (0.10f*ScreenWidth), (0.20f*ScreenHeight));
		RightbuttonRect= new Rect((0.15f*ScreenWidth),(0.62f*ScreenHeight), (0.10f*ScreenWidth),(0.20f*ScreenHeight));
		LifterupbuttonRect= new Rect((0.01f*ScreenWidth), (0.3f*ScreenHeight), (0.07f*ScreenWidth), (0.1f*ScreenHeight));
		LifterdownbuttonRect= new Rect((0.01f*ScreenWidth), (0.5f*ScreenHeight), (0.08f*ScreenWidth), (0.1f*ScreenHeight));
		pauseRect= new Rect((0.9f*ScreenWidth), (0.01f*ScreenHeight), (0.07f*ScreenWidth), (0.10f*ScreenHeight));
		// These two rects use the 800x480 reference layout through GetWidth and GetHeight instead
		// of raw fractions.
		tglbtnParkingRect= new Rect(GetWidth(720), GetHeight(160), GetWidth(50), GetHeight(130));
		CameraRect= new Rect(GetWidth(730), GetHeight(70), GetWidth(60), GetHeight(59));
		
		
		ForwardButtonNormalText= (Texture)(Resources.Load("accel-off"));
		ForwardButtonActiveText= (Texture)(Resources.Load("accel-on"));
		BackwardButtonNormalText= (Texture)(Resources.Load("reverse-off"));
		BackwardButtonActiveText= (Texture)(Resources.Load("reverse-on"));
		LeftButtonNormalText= (Texture)(Resources.Load("left-off"));
		LeftButtonActiveText= (Texture)(Resources.Load("left-h"));
		RightButtonNormalText= (Texture)(Resources.Load("Right-off"));
		RightButtonActiveText= (Texture)(Resources.Load("Right-h"));
		LifterUpButtonNormalText= (Texture)(Resources.Load("Lifterup-off"));
		LifterUpButtonActiveText= (Texture)(Resources.Load("Lifterup-on"));
		LifterDownButtonNormalText= (Texture)(Resources.Load("Lifterdown-off"));
		LifterDownButtonActiveText= (Texture)(Resources.Load("Lifterdown-on"));
		ParkingToggleBtn= (Texture)(Resources.Load("parking"));
		ReverseToggleBtn= (Texture)(Resources.Load("reverse"));
		enginstartsound= (AudioClip)(Resources.Load("sound/startsound"));
		Idlesound= (AudioClip)(Resources.Load("sound/lifter"));
		timerbg= (Texture)(Resources.Load("time"));
		labels.normal.textColor= (Color.white);
		TitleTexture= (Texture2D)(Resources.Load("level-cmplted-frame"));
		levelfailedtxture= (Texture2D)(Resources.Load("failed-frame"));
		LevelPausedTexture= (Texture2D)(Resources.Load("pause-menu-frame"));
		
		LevelsButtonStyle.normal.background= (Texture2D)(Resources.Load("main-menu-btn-off"));
		LevelsButtonStyle.hover.background= (Texture2D)(Resources.Load("main-menu-btn-on"));
		LevelsButtonStyle.active.background= (Texture2D)(Resources.Load("main-menu-btn-on"));
		
		RestartButtonStyle.normal.background= (Texture2D)(Resources.Load("restart-btn-off"));
		RestartButtonStyle.hover.background= (Texture2D)(Resources.Load("restart-btn-on"));
		RestartButtonStyle.active.background= (Texture2D)(Resources.Load("restart-btn-on"));
		
		NextButtonStyle.normal.background= (Texture2D)(Resources.Load("next-btn-off"));
		NextButtonStyle.hover.background= (Texture2D)(Resources.Load("next-btn-on"));
		NextButtonStyle.active.background= (Texture2D)(Resources.Load("next-btn-on"));
		
		ResumeButtonStyle.normal.background= (Texture2D)(Resources.Load("resume-btn-off"));
		ResumeButtonStyle.hover.background= (Texture2D)(Resources.Load("resume-btn-on"));
		ResumeButtonStyle.active.background= (Texture2D)(Resources.Load("resume-btn-on"));
		
		PausedButtonStyle.normal.background= (Texture2D)(Resources.Load("pause-off"));
		PausedButtonStyle.hover.background= (Texture2D)(Resources.Load("pause-off"));
		PausedButtonStyle.active.background= (Texture2D)(Resources.Load("pause-off"));
		
		GroupRect= new Rect((Screen.width/2)-200, (Screen.height/2)-200, 350, 350);

		
		
		// The start sound is a one-shot, and the idle clip on the source waits 2 seconds so the
		// two don't begin together.
		GetComponent<AudioSource>().PlayOneShot(enginstartsound);
		GetComponent<AudioSource>().clip= Idlesound;
		GetComponent<AudioSource>().PlayDelayed(2);
		
		// Only leftside is active at first, matching the initial camera state.
		leftside.SetActive(true);
		back.SetActive(false);
		front.SetActive(false);
		rightside.SetActive(false);
		top.SetActive(false);
		
	}
	public virtual void  Update (){
		//Brake Physics
		
		// Makes the car breake faster
		if(Input.GetKey("space"))
			brakevaue= 1000;
		
		//releases the breaks
        else if(Input.GetKeyUp("space"))
			brakevaue= 0;
        // brakevaue is a public static, so any positive value set on it brakes. The zero branch
        // clears torque left from an earlier frame.
        if(brakevaue>0)
		{	
			FrontLeftWheel.brakeTorque=brakevaue;
			FrontRightWheel.brakeTorque=brakevaue;
		}
		else
		{
			FrontLeftWheel.brakeTorque=0;
			FrontRightWheel.brakeTorque=0;
		}
		//Air Resistance-Drag factor
		
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250;
		// The drag set above grows with speed: 25 m/s gives 0.1. For EngineRPM, wheels at 200 and
		// 300 rpm with a ratio of 4 give (500/2)*4 = 1000.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
		// Runs before the motor torque is set, so the torque below already uses the newly chosen
		// gear's ratio.
		ShiftGears();
		//Assign velocity
		velocity= EngineRPM;
		// Sound pitch setting
		GetComponent<AudioSource>().pitch = Mathf.Abs (EngineRPM / MaxEngineRPM) + 1.0f;
		// Pitch is 1 + |rpm/MaxEngineRPM|: 1500 rpm gives 1.5, and 6000 rpm would give 3, which is
		// clamped to 2.
		if (GetComponent<AudioSource>().pitch > 2.0f) {
			GetComponent<AudioSource>().pitch = 2.0f;
		}
		
		// use touch input testing for wheels only.
		int fingerCount = Input.touchCount;

		
		//dirty each tracker in list
		foreach(TouchTracker tracker in trackers){
			
			// Clean runs on every tracker first, then Update runs on each tracker whose finger is
			// still down. Trackers left with isDirty false after both passes are ended below.
			tracker.Clean();
		}
		  
		//update previously uncleaned trackers or create new ones if finger hasn't hit this tracker yet.
		foreach (Touch touch in Input.touches){
		
			// The Hashtable indexer returns null for a missing key, and EndTracking stores null,
			// so a new finger and a reused id both start a fresh tracker.
			var existingTracker= trackerLookup[touch.fingerId] as TouchTracker;

			if (existingTracker != null){
				existingTracker.Update(touch);
			} 
			else{
				BeginTracking (touch);
			
			}
		}
			
		// Trackers are collected first because removing from an ArrayList during a foreach over it
		// throws.
		var dirtyTrackers = new ArrayList (); 

			foreach (TouchTracker tracker in trackers){
				if (!tracker.isDirty){
					dirtyTrackers.Add (tracker);
				}
			}
			foreach (TouchTracker tracker in dirtyTrackers) {
				EndTracking (tracker);
     
			}
		
		// This only sets IsLoaded. levelCompleted is raised just below, from
		// backdoorcontrols.Loaded alone.
		if (target== totaltarget){
			
			IsLoaded= true;
		}
		
		if (backdoorcontrols.Loaded)
            {
				
                levelCompleted = true;
           }
		
		// input related
		FrontLeftWheel.motorTorque = -EngineTorque / GearRatio[CurrentGear]*(Accelration);
		FrontRightWheel.motorTorque= -EngineTorque / GearRatio[CurrentGear]*(Accelration); 
		// Steering spans ±20 degrees for a steervalue of ±1, also negated.
		FrontLeftWheel.steerAngle = -20*steervalue;
		FrontRightWheel.steerAngle = -20*steervalue;
	
	}
		public static float brakevaue;
	
	/// <summary>
	/// Uses only the left wheel's rpm. At or above MaxEngineRPM, it picks the lowest index whose
	/// product stays under the maximum; at or below MinEngineRPM, it picks the highest index whose
	/// product exceeds the minimum. If no gear fits, the current one is kept. EngineRPM isn't
	/// recomputed, so with Max above Min only one branch applies. Example: at 500 wheel rpm with
	/// ratios {4,3,2}, 500*4 = 2000 &lt; 3000 picks gear 0. Negative rpm always passes the first
	/// test and never the second.
	/// </summary>
	public virtual void  ShiftGears (){
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length-1; j >= 0; j--) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM) {
					AppropriateGear = j;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
	
	/// <summary>
	/// showgui turns isCrashed into the crash dialog on the next GUI pass.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision col  ){
		if (col.gameObject.tag== "crashed"){
			print ("crasheddd");
			isCrashed= true;
		}
	}
	
	public virtual void  OnGUI (){
		// Computed before showgui updates startTime, so the countdown shows the value from the
		// previous GUI pass.
		Etimer =(int) (timeDuration - startTime);
		
		// Two timer backgrounds, one top-centre behind the clock and one top-left behind the
		// target label.
		GUI.DrawTexture(  new Rect( (0.45f*ScreenWidth),(0.001f*ScreenHeight),(0.15f*ScreenWidth),(0.1f*ScreenHeight)) , timerbg);
		GUI.DrawTexture(  new Rect( (0.01f*ScreenWidth),(0.001f*ScreenHeight),(0.15f*ScreenWidth),(0.1f*ScreenHeight)) , timerbg);
		
		//show Contros
		
		if (GUI.Button(CameraRect, string.Empty,CameraButtonStyle)) 
			setCameraView ();
		
		// These are plain textures, not buttons; only the camera and pause controls take input
		// here.
		if(ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect,ForwardButtonActiveText);
		}
		else
			GUI.DrawTexture(btnForwardRect,ForwardButtonNormalText);
		
		if(isReversed)
		{
			GUI.DrawTexture(btnBackwardRect,BackwardButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBackwardRect,BackwardButtonNormalText);
		}
		if(LeftButtonPressed)
		{
			GUI.DrawTexture(LeftbuttonRect,LeftButtonActiveText);
		}
		else
			GUI.DrawTexture(LeftbuttonRect,LeftButtonNormalText);
		
		if(RightButtonPressed)
		{
			GUI.DrawTexture(RightbuttonRect,RightButtonActiveText);
		}
		else
			GUI.DrawTexture(RightbuttonRect,RightButtonNormalText);
	
		if(isParkingGear)
		{
			GUI.DrawTexture(tglbtnParkingRect,ParkingToggleBtn);
		}
		
		else
		{
			GUI.DrawTexture(tglbtnParkingRect,ReverseToggleBtn);
		}
		// showgui, called at the end of this same pass, freezes the game and shows the pause
		// dialog.
		if (GUI.Button(pauseRect, string.Empty,PausedButtonStyle)){
			isPaused= true;
		}
		GUI.Box(new Rect((0.023f*ScreenWidth), (0.024f*ScreenHeight), 200, 40), ("Target : "+target)+"/"+totaltarget,labels);
		showgui();
		
	}
	
	/// <summary>
	/// The new tracker replaces any lookup entry for the same fingerId.
	/// </summary>
	public virtual TouchTracker BeginTracking ( Touch touch  ){
		var tracker = new TouchTracker (touch);
		trackers.Add (tracker);
		trackerLookup [touch.fingerId] = tracker;
		return tracker;
	}
	
	public virtual void  EndTracking ( TouchTracker tracker  ){
		tracker.End ();
		
		//clean up data structures
		trackers.Remove (tracker);
		// The key is set to null rather than removed, which the lookup in Update treats the same
		// as a missing finger.
		trackerLookup [tracker.fingerId] = null;
	}
	
	public virtual void  showgui (){
		
		// The clock freezes while any end or pause flag is set. At 40.7 s, startTime becomes 41
		// and the countdown reads 160 - 41 = 119.
		if (!levelCompleted && !isCrashed && !isPaused)
		 startTime= (int)Time.timeSinceLevelLoad + 1;
		// Running out of time is handled as a crash, so it shows the crash dialog.
		if(startTime<timeDuration)
		{
		 	GUI.Box(new Rect((0.46f*ScreenWidth), (0.027f*ScreenHeight), (0.2f*ScreenWidth), (0.022f*ScreenHeight)),"Time  "+(TimerFormat.FormatTime(Etimer)),labels);
		}
		else
		{
			
			isCrashed=true;
		}
		// This runs on every GUI pass while the state holds, so the freeze and save repeat each
		// pass. Unlocking writes the next build index: at index 3, "LockedLevel4" = 4.
		if (levelCompleted && !isCrashed) {
			gameObject.transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();
			PlayerPrefs.SetInt (("LockedLevel" + (Application.loadedLevel + 1)), (Application.loadedLevel + 1));
      	  	PlayerPrefs.Save ();
			// Clearing the flag limits the interstitial to one call despite the repeated passes.
			if(isDeathAds)
			{
				AdsManager.HideBanner ();
				AdsManager.ShowUnityInterstitial ();
				isDeathAds=false;
			}
			ShowDialog (eDialogs.Success);
		}
		if (!levelCompleted && isCrashed) {
			gameObject.transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();
			if(isDeathAds)
			{
				AdsManager.HideBanner ();           
				AdsManager.ShowAdmobInterstitial ();
				isDeathAds=false;
			}
			ShowDialog (eDialogs.Crashed);	
		}
		// Paused takes effect only while the level is neither completed nor crashed. isheyzapAds
		// allows an ad on the first pause only.
		if (isPaused && !levelCompleted && !isCrashed) {
			gameObject.transform.GetComponent<Rigidbody>().Sleep();
			Time.timeScale = 0;
			GetComponent<AudioSource>().Stop ();
			if(isheyzapAds)
			{
				AdsManager.HideBanner ();
				AdsManager.ShowUnityInterstitial ();
				isheyzapAds=false;
			}
			ShowDialog (eDialogs.Paused);
		}
	}
	
	/// <summary>
	/// Draws a full-screen frame with buttons for one state. Restart reloads by scene name, Next
	/// loads build index + 1, and the menu button loads "main manu".
	/// </summary>
	public virtual void  ShowDialog ( eDialogs dialog  ){
		if (dialog == eDialogs.Success) {
		
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),TitleTexture);
			
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty,LevelsButtonStyle)) 
			Application.LoadLevel ("main manu");
			if (GUI.Button (new Rect (Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f),string.Empty, RestartButtonStyle)) 
			Application.LoadLevel (Application.loadedLevelName);
			if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty,NextButtonStyle)) 
			Application.LoadLevel (Application.loadedLevel + 1);
			
			
		} else if (dialog == eDialogs.Crashed) {
			
			 GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), levelfailedtxture);
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.44f, Screen.width * 0.12f,Screen.height *0.2f), string.Empty,RestartButtonStyle)) 
			Application.LoadLevel (Application.loadedLevelName);
			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f),string.Empty, LevelsButtonStyle)) 
			Application.LoadLevel ("main manu");
		} else if (dialog == eDialogs.TimeOver) {
			
			GUI.DrawTexture(new Rect ((Screen.width/2)-380,(Screen.height/2)-230, 280, 200), levelfailedtxture);
			if (GUI.Button (new Rect ((Screen.width/2)-300,(Screen.height/2)-150, 140,30), string.Empty,RestartButtonStyle)) 
			Application.LoadLevel (Application.loadedLevelName);
			if (GUI.Button (new Rect ((Screen.width/2)-300,(Screen.height/2)-100, 140,30), string.Empty,LevelsButtonStyle)) 
			Application.LoadLevel ("main manu");
		} 
		else if (dialog == eDialogs.Paused) {
			
			 GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), LevelPausedTexture);
			// Resume reverses the pause freeze: it restores the banner, clears isPaused, sets
			// timeScale to 1, and replays the idle clip.
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f),string.Empty, ResumeButtonStyle)) {
				AdsManager.ShowBanner ();
				isPaused = false;
				Time.timeScale = 1;
				GetComponent<AudioSource>().Play ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.44f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f),string.Empty, RestartButtonStyle)) 
			Application.LoadLevel (Application.loadedLevelName);
			if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.12f, Screen.height * 0.2f), string.Empty,LevelsButtonStyle)) 
			Application.LoadLevel ("main manu");
		}
	}
	
	/// <summary>
	/// Each press enables exactly one of the five view objects. Successive presses show back,
	/// front, rightside, top, leftside, and then repeat.
	/// </summary>
	public virtual void  setCameraView (){
		
		// cameraCurrentView holds the view this press activates before moving to the next one.
		// Start already shows leftside, so it starts at back and the first press shows back.
		if (cameraCurrentView == CameraAngles.leftside)
		 {	
			
			
			leftside.SetActive(true);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(false);
			
			
			cameraCurrentView = CameraAngles.back;
		}
		
		else if (cameraCurrentView == CameraAngles.back)
		{	
			leftside.SetActive(false);
			back.SetActive(true);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(false);
			
			cameraCurrentView = CameraAngles.front;
		}
		
		else if (cameraCurrentView == CameraAngles.front)
		{	
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(true);
			rightside.SetActive(false);
			top.SetActive(false);
			
			cameraCurrentView = CameraAngles.rightside;
		}
		
		else if (cameraCurrentView == CameraAngles.rightside)
		{	
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(true);
			top.SetActive(false);
			
			cameraCurrentView = CameraAngles.top;
		}
		
		else if (cameraCurrentView == CameraAngles.top)
		{	
			leftside.SetActive(false);
			back.SetActive(false);
			front.SetActive(false);
			rightside.SetActive(false);
			top.SetActive(true);
			
			cameraCurrentView = CameraAngles.leftside;
		}
	}
	
	/// <summary>
	/// Maps a coordinate on a 480-pixel-high reference to the screen: on a 720-high screen, 160
	/// gives 33.3% of 720, which is 240.
	/// </summary>
	public virtual int GetHeight ( float value  ){
		float percent = (value * 100) / 480;
		return (int)((Screen.height * percent) / 100);
	}
	
	public virtual int GetWidth ( float value  ){
		float percent = (value * 100) / 800;
		return (int)((Screen.width * percent) / 100);
	}
}
