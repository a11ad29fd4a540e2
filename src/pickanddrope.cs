/*
 * Holds a load kinematic until cranehook reports a release, then hands it to physics. Nothing here
 * makes it kinematic again.
 */
using UnityEngine;
[System.Serializable]
public class pickanddrope : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Isdroped=false;
	private bool Isarrowshow=false;
	public AudioClip crashed_sound;
	 public virtual void  Start ()
	{
		// Resets the shared flag each time a scene with this object starts.
		Isdroped =false;
		crashed_sound =(AudioClip)Resources.Load("sound/container_sound");
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
		if(cranehook.IsReleas)
		{
		transform.GetComponent<Rigidbody>().isKinematic = false;
		}
	}
}
