/*
 * Raises and lowers lefter in world space at one unit per second while a screen button is held.
 * Update first recomputes two flags from lefter's height against two marker objects. OnGUI then
 * uses them to block upward motion within 0.1 of the upper marker and downward motion within 0.3
 * of the lower one, leaving the other direction free. Each move also requests the lift sound.
 */
using UnityEngine;
[System.Serializable]
public class kliper_movenment : MonoBehaviour
{
	public GameObject lefter;
	public GameObject uppercollider_area;
	public GameObject lowercollider_area;
	private bool upper_boolean = true;
	private bool lower_boolean = true;
	[System.NonSerialized]
	public static bool ISup=false;
	[System.NonSerialized]
	public static bool ISdown=false;
	public GUIStyle LifterUpTexture;
	public GUIStyle LifterDownTexture;
	public Texture2D lifterbg;
	public AudioClip liftersound;
	public AudioClip dumy;
	private bool isplaying=true;
	private float liftsoundEnd;
	 public virtual void  Start ()
	{
		// Resources images override the inspector values, and hover and active share the lit
		// image.
		LifterUpTexture.normal.background= (Texture2D)Resources.Load("Lifter/Lifterup-off");
		LifterUpTexture.hover.background = (Texture2D)Resources.Load("Lifter/Lifterup-on");
		LifterUpTexture.active.background = (Texture2D)Resources.Load("Lifter/Lifterup-on");
		
		LifterDownTexture.normal.background= (Texture2D)Resources.Load("Lifter/Lifterdown-off");
		LifterDownTexture.hover.background = (Texture2D)Resources.Load("Lifter/Lifterdown-on");
		LifterDownTexture.active.background = (Texture2D)Resources.Load("Lifter/Lifterdown-on");
		// This also overrides the inspector clip; PlayLiftSound uses its length to space out
		// repeats.
		liftersound=(AudioClip)Resources.Load("sound/Lifting");
	}
	
	 public virtual void  Update ()
	{
		if(lefter.transform.position.y > uppercollider_area.transform.position.y + 0.1f  || lefter.transform.position.y  < uppercollider_area.transform.position.y - 0.1f)
		{
			upper_boolean = true;
		}
		else
		{
			upper_boolean = false;
		}
		// For example, with the lower marker at y 2, the flag is false from 1.7 to 2.3 and the
		// down button does nothing.
		if(lefter.transform.position.y > lowercollider_area.transform.position.y + 0.3f  || lefter.transform.position.y  < lowercollider_area.transform.position.y - 0.3f) //here 0.3 is offset
		{
			lower_boolean = true;
		}
		else
		{
			lower_boolean = false;
		}
	}

	// A new copy of the lift sound starts only once the last one has ended.
	 public virtual void  PlayLiftSound ()
	{
		if (Time.time < liftsoundEnd) return;
		this.GetComponent<AudioSource>().PlayOneShot(liftersound);
		liftsoundEnd = Time.time + liftersound.length;
	}

	 public virtual void  OnGUI ()
	{
		// At 1080 pixels high, the up button spans y 378 to 486 and the down button y 540 to 648,
		// both near the left edge.
		if (GUI.RepeatButton (new Rect (0.01f*Screen.width,0.35f*Screen.height, 0.08f * Screen.width, 0.1f * Screen.height),string.Empty,LifterUpTexture)  && upper_boolean)
		{
			lefter.transform.Translate(Vector3.up*(Time.deltaTime),Space.World);
			PlayLiftSound();
		}
		if (GUI.RepeatButton (new Rect (0.01f*Screen.width,0.5f*Screen.height, 0.08f * Screen.width, 0.1f * Screen.height),string.Empty,LifterDownTexture)  && lower_boolean)
		{
			lefter.transform.Translate(-Vector3.up*(Time.deltaTime),Space.World);
			PlayLiftSound();
		}
	}

}
