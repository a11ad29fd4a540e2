/*
 * Counts a delivery: a "destination"-tagged object entering this trigger raises
 * PlayerCar_Script22.target and plays the clip loaded in Start, after which this object's collider
 * is switched off.
 */
using UnityEngine;

public class LEVELCOMPLETE : MonoBehaviour {
	//========public variable====================
	public AudioClip crashed_sound;
	
	// Use this for initialization
	public void Start () 
	{
		crashed_sound=(AudioClip)Resources.Load("sound/container_sound");
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	public void OnTriggerEnter(Collider other) 
	{     
		if (other.gameObject.tag == "destination")
		{
			PlayerCar_Script22.target ++;
			
			GetComponent<AudioSource>().PlayOneShot(crashed_sound);
			// Invoke with zero delay runs rigidbody on a later frame rather than at once.
			Invoke("rigidbody", 0f);
			
		}
	}
	
	public void rigidbody()
	{
		transform.GetComponent<Collider>().isTrigger = false;
		transform.GetComponent<Collider>().enabled = false;
	}
}
