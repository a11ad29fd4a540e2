/*
 * Draws an immediate-mode level-select screen. Start loads style textures from Resources, shows
 * ads, forces landscape and marks level 1 unlocked in PlayerPrefs. Each frame, OnGUI draws the
 * background, an optional loading image, then MapMenu, which lays out level buttons through
 * createLevelItem. Each level reads PlayerPrefs keys "level"+n (star score) and "LockedLevel"+n (0
 * means locked). Positions are written for an 800×480 reference screen and scaled by GetWidth and
 * GetHeight; Escape or the back button returns to the scene "main manu".
 */
using UnityEngine;
using System.Collections;


public class LevelsMenuScript : MonoBehaviour
    {

		public GUISkin newSkin;
		public Texture2D MenuBackgroundTexture;
		public Rect menuPos;
		public GUITexture gui_Texture;
		public GUIStyle level1Texture;
		public GUIStyle level2Texture;
		public GUIStyle level3Texture;
		public GUIStyle level4Texture;
		public GUIStyle level5Texture;
		public GUIStyle level6Texture;
		public GUIStyle level7Texture;
		public GUIStyle level8Texture;
		public GUIStyle level9Texture;
		public GUIStyle level10Texture;
		public GUIStyle level11Texture;
		public GUIStyle level12Texture;
		public GUIStyle level13Texture;
		public GUIStyle level14Texture;
		public GUIStyle level15Texture;
		public GUIStyle level16Texture;
		public GUIStyle level17Texture;
		public GUIStyle level18Texture;
		public GUIStyle level19Texture;
		public GUIStyle level20Texture;
		private float w = Screen.width;
		private float h = Screen.height;
		
		public Rect backgroundScreenPos1;
		public GUIStyle buttonStyle;
		public GUIStyle backButtonStyle;
		public GUIStyle backgroundTexture;
		public Texture StarTexture;
		public Texture StarActiveTexture;
		public Texture LevelLockedTexture;
		public Texture LoadingLevelTexture;
		
		public Texture2D backgroundScreen1;
		
		private AsyncOperation asyncOperation = null;
		private bool isLoadingLevel = false;
		  
		/// <summary>
		/// Only Page 1 has level buttons in MapMenu; any other value leaves just the back button.
		/// </summary>
		public int Page = 1;
		public GUIStyle NextStyle;
		public GUIStyle BackStyle;
		public GUIStyle labels;


        //we use Start() method to create the textures for our buttons
       
       public void Start() {
		AdsManager.HideBanner();
		AdsManager.ShowBanner();
		AdsManager.ShowStaticInterstitial();
		
		PlayerPrefs.SetInt("Intertial",1);
		PlayerPrefs.Save();
		
		backgroundScreen1 = (Texture2D)(Resources.Load("LevelsMenu/bg", typeof(Texture2D)));
		
		
		NextStyle.normal.background = (Texture2D)(Resources.Load("LevelsMenu/back arrow", typeof(Texture2D)));
		NextStyle.hover.background = (Texture2D)(Resources.Load("LevelsMenu/back arrow", typeof(Texture2D)));
		NextStyle.active.background = (Texture2D)(Resources.Load("LevelsMenu/fback arrow", typeof(Texture2D)));
		
		BackStyle.normal.background = (Texture2D)(Resources.Load("LevelsMenu/forword arrow", typeof(Texture2D)));
		BackStyle.hover.background = (Texture2D)(Resources.Load("LevelsMenu/forword arrow", typeof(Texture2D)));
		BackStyle.active.background = (Texture2D)(Resources.Load("LevelsMenu/forword arrow", typeof(Texture2D)));
		
		
		backButtonStyle.normal.background = (Texture2D)(Resources.Load("LevelsMenu/back", typeof(Texture2D)));
		backButtonStyle.hover.background = (Texture2D)(Resources.Load("LevelsMenu/back", typeof(Texture2D)));
		backButtonStyle.active.background = (Texture2D)(Resources.Load("LevelsMenu/back", typeof(Texture2D)));
		
		level1Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level1", typeof(Texture2D)));
		level1Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level1-ON", typeof(Texture2D)));
		level1Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level1-ON", typeof(Texture2D)));
		
		level2Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level2", typeof(Texture2D)));
		level2Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level2-ON", typeof(Texture2D)));
		level2Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level2-ON", typeof(Texture2D)));
		
		level3Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level3", typeof(Texture2D)));
		level3Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level3-ON", typeof(Texture2D)));
		level3Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level3-ON", typeof(Texture2D)));
		
		level4Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level4", typeof(Texture2D)));
		level4Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level4-ON", typeof(Texture2D)));
		level4Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level4-ON", typeof(Texture2D)));
		
		level5Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level5", typeof(Texture2D)));
		level5Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level5-ON", typeof(Texture2D)));
		level5Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level5-ON", typeof(Texture2D)));
		
		level6Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level6", typeof(Texture2D)));
		level6Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level6-ON", typeof(Texture2D)));
		level6Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level6-ON", typeof(Texture2D)));
		
		level7Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level7", typeof(Texture2D)));
		level7Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level7-ON", typeof(Texture2D)));
		level7Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level7-ON", typeof(Texture2D)));
		
		level8Texture.normal.background = (Texture2D)(Resources.Load("LevelsMenu/level8", typeof(Texture2D)));
		level8Texture.hover.background = (Texture2D)(Resources.Load("LevelsMenu/level8-ON", typeof(Texture2D)));
		level8Texture.active.background = (Texture2D)(Resources.Load("LevelsMenu/level8-ON", typeof(Texture2D)));
		
		
		
		LoadingLevelTexture = (Texture)(Resources.Load("loading"));
		
		LevelLockedTexture = (Texture)(Resources.Load("LevelsMenu/locked", typeof(Texture)));
		
		StarActiveTexture = (Texture)(Resources.Load("on-stars", typeof(Texture)));
		
		labels.normal.textColor = Color.yellow;
		// The font scales with the shorter screen side: on 1280×720 this is 720 / 15 = 48.
		labels.fontSize = GetFontSize(15f);
		labels.alignment		=	TextAnchor.MiddleCenter;
		labels.font = (Font)(Resources.Load("28 Days Later_0",typeof(Font)));
		
		
		// GetWidth(800) and GetHeight(480) return the full screen width and height, so the
		// background covers the whole screen.
		menuPos = new Rect(0, 0, GetWidth(800f), GetHeight(480));
		backgroundScreenPos1 = new Rect(0, 0, GetWidth(800f), GetHeight(480));
		
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
        w = Screen.width;
		h = Screen.height;
		
		// Level 1 is unlocked on every visit, so with empty prefs at least the first button loads
		// a level.
		PlayerPrefs.SetInt("LockedLevel1", 1);
		PlayerPrefs.Save();
		
		// Menu music follows the static MainMenuNew.IsSound flag; this needs an AudioSource on the
		// same object.
		if(MainMenuNew.IsSound)
		{
			GetComponent<AudioSource>().Play();
		}
		else
		{
			GetComponent<AudioSource>().Stop();
		}
       }
		
		public void Update () {
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("main manu");
		}
		
		
		public void MapMenu()
    	{
			if(Page == 1)
			{
				// Two rows of four: columns start at 150 reference units and step 130, rows sit at
				// 135 and 260, each button 90×80.
				createLevelItem(1, GetWidth(150) , GetHeight(135), GetWidth(90) , GetHeight(80), level1Texture);
				createLevelItem(2, GetWidth(280), GetHeight(135), GetWidth(90), GetHeight(80), level2Texture);
				createLevelItem(3, GetWidth(410), GetHeight(135), GetWidth(90) , GetHeight(80), level3Texture);
				createLevelItem(4, GetWidth(540) , GetHeight(135), GetWidth(90) , GetHeight(80), level4Texture);
				
				createLevelItem(5, GetWidth(150) , GetHeight(260), GetWidth(90) , GetHeight(80), level5Texture);
				createLevelItem(6, GetWidth(280) , GetHeight(260), GetWidth(90) , GetHeight(80), level6Texture);
				createLevelItem(7, GetWidth(410) , GetHeight(260), GetWidth(90) , GetHeight(80), level7Texture);
				createLevelItem(8, GetWidth(540) , GetHeight(260), GetWidth(90) , GetHeight(80), level8Texture);
			}
			// GUI.Button returns true only on the frame the button is clicked.
			if(GUI.Button (new Rect(GetWidth(20),GetHeight(350), GetWidth(100), GetHeight(50)), "",backButtonStyle))
			{
				Application.LoadLevel("main manu");
			}
		
		}
		
	public void createLevelItem(int level, float x, float y, float w, float h, GUIStyle lvltextur) 
	{
		
		// GetInt returns 0 for a missing key, so a level never scored shows no stars and a level
		// with no LockedLevel key counts as locked.
		int stars = PlayerPrefs.GetInt("level"+level);//number of stars
		bool locked;
		if (PlayerPrefs.GetInt("LockedLevel"+level) == 0)//check locked variable for given level 
			locked = true;
		else
			locked = false;

		Rect rect = new Rect(x,y,w,h);
		// GUI.Button is the left operand, so the button is drawn for locked levels too; the locked
		// test only stops the click from loading.
		if(GUI.Button(rect,"", lvltextur) && locked == false)//the button only works for an unlocked level
		{
			// Load starts the device activity indicator, then the scene whose build index equals
			// the level number loads, so scene n in the build must be level n.
			StartCoroutine(Load());
			Application.LoadLevel(level);
		}
		if (locked == false) 
		{
			// Score thresholds: 50 or more gives three stars, 30–49 two, 10–29 one, below 10 none.
			// A score of 35 passes only the second test and draws two stars.
			if(stars >= 50)
			{
				// Stars sit 150 reference units below the button's top, 30 units apart at offsets
				// 3, 33 and 63.
				GUI.DrawTexture (new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
				GUI.DrawTexture (new Rect(x  + GetWidth(33), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
				GUI.DrawTexture (new Rect(x  + GetWidth(63), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
			}
			if(stars >= 30 && stars < 50)
			{
				GUI.DrawTexture (new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
				GUI.DrawTexture (new Rect(x  + GetWidth(33), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
			}
			if(stars >= 10 && stars < 30)
	    		GUI.DrawTexture (new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30) , GetHeight(30)), StarActiveTexture);
			if(stars < 10)
				print("no stars");
		}
		if(locked)
		{
			
			// buttonStyle is shared by every locked level, so it is set to the lock texture before
			// each use.
			buttonStyle.normal.background = (Texture2D)LevelLockedTexture;
				// The lock icon is a second button drawn over the level button at offset (65, 60);
				// clicking it only logs.
				if(GUI.Button(new Rect(x + GetWidth(65), y + GetHeight(60), GetWidth(50), GetHeight(50)), "", buttonStyle))//you don have enough stars
				{
					//level locked
					print("Need Star/s");
				}
			
		}	
	}
	
	/// <summary>
	/// Loads a level asynchronously and, each frame until done, writes the load progress to the
	/// "_Progress" material value of a scene object named "ProgressBar", which must exist with a
	/// Renderer.
	/// </summary>
	public System.Collections.IEnumerator startLevel(int level)
	{
    asyncOperation = Application.LoadLevelAsync(level);
		
    while (!asyncOperation.isDone) {
        // Yielding first means the progress bar is first updated one frame after loading starts.
        yield return null;
        
        GameObject progressBar = GameObject.Find("ProgressBar");
        progressBar.GetComponent<Renderer>().material.SetFloat("_Progress", asyncOperation.progress);
    }

	}
	
	public void OnGUI()
    {
		// Drawn first so every button from MapMenu paints on top of it.
		GUI.DrawTexture(backgroundScreenPos1, backgroundScreen1);
		
		GUI.skin = newSkin;
		if(isLoadingLevel)
			GUI.DrawTexture(new Rect(GetWidth(600), GetHeight(410), GetWidth(150), GetHeight(33)), LoadingLevelTexture);
		
		MapMenu();
    }

        //GetFontSize() method is for auto generate the font size. You have to send the Ratio.

        public int GetFontSize(float Ratio)
    	{
        	// Divides the shorter screen side by Ratio and truncates to a whole size.
        	return (int)(Mathf.Min(Screen.width, Screen.height) / Ratio);
    	}
		public int GetHeight(int value) 
		{	

				// Integer math truncates the percentage: 135 gives 13500 / 480 = 28, so on a
				// 720-pixel screen the result is 720 × 28 / 100 = 201 instead of 202.5.
				int defaultHight = (value * 100) / 480;
				return  Screen.height * defaultHight / 100;
		}
		public int GetWidth(float value) 
		{ 	
			float defaultWidth = (value * 100) / 800;
			// The percentage stays fractional but the product is truncated before the integer
			// division: 150 gives 18.75, and on a 1280-pixel screen (int)24000 / 100 = 240.
			return  (int)(Screen.width * defaultWidth) / 100;
		}
		
		/// <summary>
		/// Chooses the large Android spinner and starts the device activity indicator, which keeps
		/// running while the caller loads the level synchronously; the zero-second wait just ends
		/// the coroutine.
		/// </summary>
		public System.Collections.IEnumerator Load(){
		  Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		  Handheld.StartActivityIndicator();
		    yield return new WaitForSeconds(0);
		}
    }
