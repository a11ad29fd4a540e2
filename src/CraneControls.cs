/*
 * Operates a crane with three motions: turning the base about its up axis, tilting the boom
 * (lefterrotation) and sliding the extension (lefterposition) along its local x. Keys drive these
 * in Update, and hold-down screen buttons drive them in crancontrolls. OnGUI draws those buttons
 * only while PlayerCar_Script reports target 0 and no completion, crash or pause. After reading
 * keys, Update recomputes three limit flags from how near the boom or detactionobject is to marker
 * objects. A cleared flag blocks one direction until the part leaves that band, while the opposite
 * direction stays free to back it out.
 */
using UnityEngine;
[System.Serializable]
public class CraneControls : MonoBehaviour
{
	public GameObject lefterrotation;
	public GameObject lefterposition;
	public GameObject @base;
	public GameObject uppercollider_area;
	public GameObject lowercollider_area;
	public GameObject uperlimit;
	public GameObject downlimit;
	public GameObject detactionobject;
	private bool upper_boolean = true;
	private bool lower_boolean = true;
	private bool upperlimit_boolean = true;
	private bool downlimit_boolean = true;
	private float rotationspeed = 0.08f;
	private float liftsoundEnd;
	/// <summary>
	/// The screen size is captured once in Start, so the button layout does not follow later
	/// resizes.
	/// </summary>
	private int w;
	private int h;
	public GUIStyle AramLUpTexture;
	public GUIStyle AramLDownTexture;
	public GUIStyle AramLHUpTexture;
	public GUIStyle AramLHDownTexture;
	public GUIStyle bodyCLTexture;
	public GUIStyle bodyCRTexture;
	public Texture2D lengtexture;
	public Texture2D highttexture;
	public Texture2D movetexture;
	public AudioClip liftersound;
	public virtual void  Start ()
	{
		w = Screen.width;
		h = Screen.height;
		// These are loaded from a Resources folder and override whatever was set in the inspector.
		lengtexture = (Texture2D)Resources.Load("controlls/Length");
		highttexture = (Texture2D)Resources.Load("controlls/height");
		liftersound = (AudioClip)Resources.Load("sound/Lifting");
		// Hover and active share the lit image, so a held button stays highlighted.
		AramLUpTexture.normal.background= (Texture2D)Resources.Load("controlls/up");
		AramLUpTexture.hover.background = (Texture2D)Resources.Load("controlls/up_h");
		AramLUpTexture.active.background = (Texture2D)Resources.Load("controlls/up_h");
		
		AramLDownTexture.normal.background= (Texture2D)Resources.Load("controlls/down");
		AramLDownTexture.hover.background = (Texture2D)Resources.Load("controlls/down_h");
		AramLDownTexture.active.background = (Texture2D)Resources.Load("controlls/down_h");
		
		AramLHUpTexture.normal.background= (Texture2D)Resources.Load("controlls/up");
		AramLHUpTexture.hover.background = (Texture2D)Resources.Load("controlls/up_h");
		AramLHUpTexture.active.background = (Texture2D)Resources.Load("controlls/up_h");
		
		AramLHDownTexture.normal.background= (Texture2D)Resources.Load("controlls/down");
		AramLHDownTexture.hover.background = (Texture2D)Resources.Load("controlls/down_h");
		AramLHDownTexture.active.background = (Texture2D)Resources.Load("controlls/down_h");
		
		bodyCLTexture.normal.background= (Texture2D)Resources.Load("controlls/Left");
		bodyCLTexture.hover.background = (Texture2D)Resources.Load("controlls/Left_h");
		bodyCLTexture.active.background = (Texture2D)Resources.Load("controlls/Left_h");
		
		bodyCRTexture.normal.background= (Texture2D)Resources.Load("controlls/Right");
		bodyCRTexture.hover.background = (Texture2D)Resources.Load("controlls/Right_h");
		bodyCRTexture.active.background = (Texture2D)Resources.Load("controlls/Right_h");
	}

	 public virtual void  Update ()
	{
		if(Input.GetKey("u"))
		{
			// This overload takes an axis and an angle in degrees, so each held frame turns 0.08
			// degrees about local z; deltaTime only scales the axis.
			lefterrotation.transform.Rotate(new Vector3(0,0,1) * Time.deltaTime, rotationspeed);
		}
		if(Input.GetKey("h") &&upperlimit_boolean)
		{
			// Extends at 0.5 units per second along local x; blocked while upperlimit_boolean is
			// false.
			lefterposition.transform.Translate(new Vector3(0.5f,0f,0f) * Time.deltaTime,Space.Self);
		}
		if(Input.GetKey("l") &&downlimit_boolean)
		{
			lefterposition.transform.Translate(-new Vector3(0.5f,0f,0f) * Time.deltaTime,Space.Self);
		}
		if(Input.GetKey("d") && lower_boolean)
		{
			lefterrotation.transform.Rotate(-new Vector3(0,0,1) * Time.deltaTime, rotationspeed);
		}
		if(Input.GetKey("."))
		{
			@base.transform.Rotate(new Vector3(0,1,0) * Time.deltaTime, rotationspeed);
		}
		if(Input.GetKey(","))
		{
			@base.transform.Rotate(-new Vector3(0,1,0) * Time.deltaTime, rotationspeed);
		}
		
		// Compares quaternion z components, not Euler angles. For a turn only about z, ±0.03 is
		// about ±3.4 degrees, and inside that band lowering is blocked.
		if(lefterrotation.transform.rotation.z > lowercollider_area.transform.rotation.z + 0.03f  || lefterrotation.transform.rotation.z < lowercollider_area.transform.rotation.z - 0.03f)
		{
			lower_boolean = true;
		}
		else
		{
			lower_boolean = false;
		}
		// Only world x is compared: within 0.2 of downlimit, retracting is blocked until extending
		// moves the part back out of the band.
		if(detactionobject.transform.position.x > downlimit.transform.position.x+0.2f  || detactionobject.transform.position.x  < downlimit.transform.position.x-0.2f)
		{
			downlimit_boolean = true;
		}
		else
		{
			downlimit_boolean = false;
		}
		// The same test with a wider 0.3 band: inside it, extending is blocked while retracting is
		// still allowed.
		if(detactionobject.transform.position.x > uperlimit.transform.position.x+0.3f  || detactionobject.transform.position.x < uperlimit.transform.position.x-0.3f)
		{
			upperlimit_boolean = true;
		}
		else
		{
			
			upperlimit_boolean = false;
		}
	}

	 public virtual void  OnGUI ()
	{
		// These checks gate only the screen buttons; the keys in Update work in every state.
		if(PlayerCar_Script.target==0)
		{
			if(!PlayerCar_Script.levelCompleted)
			{
			if(!PlayerCar_Script.isCrashed)
			{
			if(!PlayerCar_Script.isPaused)
			{
			crancontrolls();
			}
			}
			}
		}
		
		
	}

	// A new copy of the lift sound starts only once the last one has ended.
	 public virtual void  PlayLiftSound ()
	{
		if (Time.time < liftsoundEnd) return;
		this.GetComponent<AudioSource>().PlayOneShot(liftersound);
		liftsoundEnd = Time.time + liftersound.length;
	}

	 public virtual void  crancontrolls ()
	{
		// The panels are drawn before the buttons so the buttons sit on top. The length panel
		// backs the extend pair and the height panel backs the boom pair.
		GUI.DrawTexture(new Rect((0.834f)*w,(0.582f)*h, 0.08f * w, 0.32f * h),lengtexture);
		GUI.DrawTexture(new Rect((0.626f)*w,(0.582f)*h, 0.08f * w, 0.32f * h),highttexture);
		
		// RepeatButton reports true on each GUI pass while held, so movement repeats; the
		// limit flag is tested after the button so it still draws when blocked.
		if (GUI.RepeatButton (new Rect ((0.84f)*w, (0.65f)*h, 0.07f * w, 0.1f * h),string.Empty,AramLUpTexture)   && upperlimit_boolean)
		{
			lefterposition.transform.Translate(new Vector3(0.5f,0f,0f) * Time.deltaTime,Space.Self);
			// Needs an AudioSource on this object.
			PlayLiftSound();
		}
		// Rects are fractions of the captured size: at 1920x1080 this button spans x 1612.8 to
		// 1747.2 and y 864 to 972.
		if (GUI.RepeatButton (new Rect ((0.84f)*w, (0.8f)*h, 0.07f * w, 0.1f * h) ,string.Empty,AramLDownTexture)   && downlimit_boolean)
		{
			lefterposition.transform.Translate(-new Vector3(0.5f,0f,0f) * Time.deltaTime,Space.Self);
			PlayLiftSound();
		}

		// Raising the boom checks no limit flag, like the u key.
		if (GUI.RepeatButton (new Rect ((0.63f)*w, (0.65f)*h, 0.07f * w, 0.1f * h) ,string.Empty,AramLHUpTexture) )
		{
			lefterrotation.transform.Rotate(new Vector3(0,0,1) * Time.deltaTime, rotationspeed);
			PlayLiftSound();
		}
		if (GUI.RepeatButton (new Rect ((0.63f)*w, (0.8f)*h, 0.07f * w, 0.1f * h) ,string.Empty,AramLHDownTexture) && lower_boolean)
		{
			lefterrotation.transform.Rotate(-new Vector3(0,0,1) * Time.deltaTime, rotationspeed);
			PlayLiftSound();
		}
		// Left turns about -up and right about +up; the comma key matches left and the period key
		// matches right.
		if (GUI.RepeatButton (new Rect ((0.1f)*w, (0.76f)*h, 0.08f * w, 0.14f * h) ,string.Empty,bodyCLTexture) )
		{
			@base.transform.Rotate(-Vector3.up * Time.deltaTime, rotationspeed);
			PlayLiftSound();
		}
		if (GUI.RepeatButton (new Rect ((0.2f)*w, (0.76f)*h, 0.08f * w, 0.14f * h) ,string.Empty,bodyCRTexture) )
		{
			@base.transform.Rotate(Vector3.up * Time.deltaTime, rotationspeed);
			PlayLiftSound();
		}
		
	}

}
