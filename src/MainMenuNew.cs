/*
 * Draws a Unity immediate-mode main menu whose layout is written in an 800x480 reference space
 * that GetWidth and GetHeight scale to the current screen. Start loads the button textures from
 * Resources and computes the scaled rectangles. It also reads PlayerPrefs flags to choose between
 * the StartApp splash and a banner, and to decide whether to schedule an interstitial. Each OnGUI
 * pass draws one of three screens, chosen by showAbout and then Isdialog: the about page, the quit
 * dialog or the main buttons. The static IsSound flag holds the music on/off choice and drives the
 * AudioSource both in Start and in the sound toggle.
 */
using System;
using UnityEngine;
using StartApp;
[Serializable]
public class MainMenuNew : MonoBehaviour {
    public Texture2D backgroundScreen1;
    public Texture2D backgroundScreen2;
    public Texture2D backgroundScreen3;
    public Texture2D logo;
    public Texture2D logo1;
    public Texture2D bottomLine;
    public Texture2D dialogframe;
    public Texture2D LoadingTex;
    public GUIStyle playStyle;
    public GUIStyle rateStyle;
    public GUIStyle moreStyle;
    public GUIStyle aboutStyle;
    public GUIStyle exitStyle;
    public GUIStyle backStyle;
    public GUIStyle soundon;
    public GUIStyle soundoff;
    public GUIStyle download;
    public GUIStyle quite;
    public GUIStyle NoStyle;
    public Rect backgroundScreenPos1;
    public Rect backgroundScreenPos2;
    public Rect backgroundScreenPos3;
    public Rect logoPos;
    public Rect logoPos1;
    public Rect bottomLinePos;
    public Rect menuPos;
    public Rect playPos;
    public Rect ratePos;
    public Rect morePos;
    public Rect LoadingPos;
    public Rect aboutPos;
    public Rect backPos;
    public Rect soundpos;
    /// <summary>
    /// Escape toggles this in Update; while it is true and showAbout is false, OnGUI draws the quit
    /// dialog instead of the menu.
    /// </summary>
    public bool Isdialog;
    /// <summary>
    /// Checked before Isdialog in OnGUI, so the about page stays on screen even if Escape flips the
    /// dialog flag meanwhile.
    /// </summary>
    public bool showAbout;
    [NonSerialized]
    public static bool IsSound = true;
    public virtual void Start() {
        // GetInt returns 0 for a missing key, so a first run, or a run after the quit button reset
        // the key, shows the splash and stores 1; any later start shows the banner instead.
        if (PlayerPrefs.GetInt("StartAppID") == 0) {
            PlayerPrefs.SetInt("StartAppID", 1);
            PlayerPrefs.Save();
            print("StartAppID");
            StartApp.StartAppWrapper.showSplash();
        } else {
            AdsManager.ShowBanner();
        }
        // The flag is cleared and saved before the interstitial is scheduled, so one setting of
        // the flag yields one showing. Invoke finds Intertial by its string name after 2 seconds,
        // so renaming that method silently breaks this call.
        if (PlayerPrefs.GetInt("Intertial") == 1) {
            PlayerPrefs.SetInt("Intertial", 0);
            PlayerPrefs.Save();
            print("Intertial");
            this.Invoke("Intertial", 2);
        }
        // Most styles get the same texture for normal, hover and active; only about, exit and back
        // load separate art for hover and active.
        this.backgroundScreen1 = ((Texture2D)Resources.Load("MainMenu/bg"));
        this.dialogframe = ((Texture2D)Resources.Load("MainMenu/Game-Exit"));
        this.download.normal.background = ((Texture2D)Resources.Load("MainMenu/try mee"));
        this.download.hover.background = ((Texture2D)Resources.Load("MainMenu/try mee"));
        this.download.active.background = ((Texture2D)Resources.Load("MainMenu/try mee"));
        this.quite.normal.background = ((Texture2D)Resources.Load("MainMenu/Quit"));
        this.quite.hover.background = ((Texture2D)Resources.Load("MainMenu/Quit"));
        this.quite.active.background = ((Texture2D)Resources.Load("MainMenu/Quit"));
        this.playStyle.normal.background = ((Texture2D)Resources.Load("MainMenu/Start-off"));
        this.playStyle.hover.background = ((Texture2D)Resources.Load("MainMenu/Start-off"));
        this.playStyle.active.background = ((Texture2D)Resources.Load("MainMenu/Start-off"));
        this.rateStyle.normal.background = ((Texture2D)Resources.Load("MainMenu/rate-off"));
        this.rateStyle.hover.background = ((Texture2D)Resources.Load("MainMenu/rate-off"));
        this.rateStyle.active.background = ((Texture2D)Resources.Load("MainMenu/rate-off"));
        this.moreStyle.normal.background = ((Texture2D)Resources.Load("MainMenu/more-games_off"));
        this.moreStyle.hover.background = ((Texture2D)Resources.Load("MainMenu/more-games_off"));
        this.moreStyle.active.background = ((Texture2D)Resources.Load("MainMenu/more-games_off"));
        this.aboutStyle.normal.background = ((Texture2D)Resources.Load("MainMenu/about_off"));
        this.aboutStyle.hover.background = ((Texture2D)Resources.Load("MainMenu/about_on"));
        this.aboutStyle.active.background = ((Texture2D)Resources.Load("MainMenu/Sabout_on"));
        this.exitStyle.normal.background = ((Texture2D)Resources.Load("MainMenu/exit-off"));
        this.exitStyle.hover.background = ((Texture2D)Resources.Load("MainMenu/exit-on"));
        this.exitStyle.active.background = ((Texture2D)Resources.Load("MainMenu/exit-on"));
        this.backStyle.normal.background = ((Texture2D)Resources.Load("back"));
        this.backStyle.hover.background = ((Texture2D)Resources.Load("back-on"));
        this.backStyle.active.background = ((Texture2D)Resources.Load("back-on"));
        this.soundon.normal.background = ((Texture2D)Resources.Load("MainMenu/Sound-on"));
        this.soundon.hover.background = ((Texture2D)Resources.Load("MainMenu/Sound-on"));
        this.soundon.active.background = ((Texture2D)Resources.Load("MainMenu/Sound-on"));
        this.soundoff.normal.background = ((Texture2D)Resources.Load("MainMenu/Sound-off"));
        this.soundoff.hover.background = ((Texture2D)Resources.Load("MainMenu/Sound-off"));
        this.soundoff.active.background = ((Texture2D)Resources.Load("MainMenu/Sound-off"));
        // Positions are computed once, in reference units, so they do not follow a resolution
        // change made after Start.
        this.backgroundScreenPos1 = new Rect(0, 0, this.GetWidth(800), this.GetHeight(480));
        // Both sides of the sound button go through GetWidth, so it has equal width and height in
        // pixels.
        this.soundpos = new Rect(this.GetWidth(15), this.GetHeight(15), this.GetWidth(60), this.GetWidth(60));
        this.logoPos = new Rect(this.GetWidth(2), this.GetHeight(0), this.GetWidth(350), this.GetHeight(115));
        this.playPos = new Rect(this.GetWidth(540), this.GetHeight(350), this.GetWidth(250), this.GetHeight(60));
        this.ratePos = new Rect(this.GetWidth(550), this.GetHeight(275), this.GetWidth(220), this.GetHeight(50));
        this.morePos = new Rect(this.GetWidth(550), this.GetHeight(200), this.GetWidth(220), this.GetHeight(50));
        this.aboutPos = new Rect(this.GetWidth(112), this.GetHeight(350), this.GetWidth(250), this.GetHeight(49));
        this.LoadingPos = new Rect(this.GetWidth(680), this.GetHeight(390), this.GetWidth(100), this.GetHeight(30));
        this.backPos = new Rect(this.GetWidth(10), this.GetHeight(438), this.GetWidth(104), this.GetHeight(40));
        // Applies the remembered sound choice to this scene's music; it needs an AudioSource on
        // the same GameObject.
        if (IsSound) {
            this.GetComponent<AudioSource>().Play();
        } else {
            this.GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// Reached only through the delayed, string-based Invoke in Start.
    /// </summary>
    public virtual void Intertial() {
        AdsManager.ShowAdmobInterstitial();
    }
    public virtual void OnEnable() {
        print("script was enabled");
    }
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Each press flips the state, so a second Escape closes the dialog; an interstitial is
            // requested only when the dialog opens.
            this.Isdialog = !(this.Isdialog);
            if (this.Isdialog) {
                AdsManager.ShowStaticInterstitial();
            }
        }
    }
    public virtual void OnGUI() {
        if (showAbout) {
            this.showAboutWindow();
        } else {
            if (this.Isdialog) {
                this.quitdialog();
            } else {
                this.showGUI();
            }
        }
    }
    public virtual void showGUI() {
        GUI.DrawTexture(this.backgroundScreenPos1, this.backgroundScreen1);
        // Both toggles share one rectangle, and the current IsSound picks which style is drawn; a
        // click stops or restarts the music and flips the static flag.
        if (IsSound && GUI.Button(this.soundpos, "", this.soundon)) {
            IsSound = false;
            this.GetComponent<AudioSource>().Stop();
        }
        if (!IsSound && GUI.Button(this.soundpos, "", this.soundoff)) {
            IsSound = true;
            this.GetComponent<AudioSource>().Play();
        }
        if (GUI.Button(this.playPos, "", this.playStyle)) {
            // LoadLevel resolves the scene by name, so "levelmenu" must be included in the build.
            Application.LoadLevel("levelmenu");
        }
        if (GUI.Button(this.ratePos, "", this.rateStyle)) {
            // Opens the game's store page outside the app; the menu stays as it was.
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crane.simulator");
        }
        if (GUI.Button(this.morePos, "", this.moreStyle)) {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
        if (GUI.Button(this.aboutPos, "", this.aboutStyle)) {
            // The flag takes effect on the next OnGUI pass, which then draws the about page.
            showAbout = true;
        }
    }
    public virtual void showAboutWindow() {
        GUI.DrawTexture(this.backgroundScreenPos1, this.backgroundScreen1);
        if (GUI.Button(this.backPos, "", this.backStyle)) {
            showAbout = false;
        }
    }
    /// <summary>
    /// Converts a y value from the 480-unit reference to pixels by way of a percentage; for
    /// example, 240 on a 1080-pixel-high screen gives x = 50 and 1080 * 50 / 100 = 540. The cast
    /// truncates any fraction.
    /// </summary>
    public virtual int GetHeight(float value) {
        float x = ((value * 100) / 480);
        return ((int)(((Screen.height * x) / 100)));
    }
    /// <summary>
    /// Same conversion against an 800-unit width; for example, 540 on a 1280-pixel-wide screen
    /// gives x = 67.5 and 1280 * 67.5 / 100 = 864.
    /// </summary>
    public virtual int GetWidth(float value) {
        float x = ((value * 100) / 800);
        return ((int)(((Screen.width * x) / 100)));
    }
    public virtual void quitdialog() {
        // These rectangles are rebuilt on every pass, so unlike the menu's they track the current
        // screen size.
        GUI.DrawTexture(new Rect(this.GetWidth(0), this.GetHeight(0), this.GetWidth(800), this.GetHeight(480)), this.dialogframe);
        if (GUI.Button(new Rect(this.GetWidth(230), this.GetHeight(360), this.GetWidth(130), this.GetHeight(50)), "", this.download)) {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crane.simulator");
        }
        if (GUI.Button(new Rect(this.GetWidth(510), this.GetHeight(360), this.GetWidth(130), this.GetHeight(50)), "", this.quite)) {
            // Clearing both flags before quitting makes the next launch behave as a first run: the
            // splash shows again and no interstitial is scheduled.
            PlayerPrefs.SetInt("StartAppID", 0);
            PlayerPrefs.SetInt("Intertial", 0);
            PlayerPrefs.Save();
            Application.Quit();
        }
    }
}
