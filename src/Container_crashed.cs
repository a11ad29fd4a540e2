using UnityEngine;

public class Container_crashed : MonoBehaviour {
	//========public variable====================
	public AudioClip crashed_sound;
	
	// Use this for initialization
	public void Start () 
	{
		crashed_sound=(AudioClip)Resources.Load("sound/crashed");
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other) 
	{     
		// A trigger from a "crash"-tagged collider sets the shared static crash flag. It needs an
		// AudioSource on this object.
		if (other.gameObject.tag == "crash") 
		{	
			PlayerCar_Script22.isCrashed = true;
			GetComponent<AudioSource>().PlayOneShot(crashed_sound);
		}
 	}
}
