/*
 * Lets the hook grab and carry an object. Touching a "vehicle"-tagged collider, or entering any
 * trigger, makes that object the target and shows the Grab button. Grab makes Update copy the
 * hook's position onto the target every frame. Release sets the static IsReleas, so the next
 * Update drops the target; a new contact clears IsReleas and pickanddrope.Isdroped.
 */
using UnityEngine;

public class cranehook : MonoBehaviour {
	
	GameObject target = null;
	bool Ispicket=false;
	bool Ispicket_button=false;
	public static bool IsReleas=false;
	public GUIStyle GrapTexture;
	
	public GUIStyle ReleasTexture;

	void Start () 
	{
		Ispicket=false;
		IsReleas=false;

		GrapTexture.normal.background = (Texture2D)Resources.Load("controlls/Grab");
		GrapTexture.hover.background = (Texture2D)Resources.Load("controlls/Grab");
		GrapTexture.active.background = (Texture2D)Resources.Load("controlls/Grab");
		
		ReleasTexture.normal.background = (Texture2D)Resources.Load("controlls/Release");
		ReleasTexture.hover.background = (Texture2D)Resources.Load("controlls/Release");
		ReleasTexture.active.background = (Texture2D)Resources.Load("controlls/Release");
	}
	

	
	void Update () 
	{
		if(target != null && Ispicket)
			target.transform.position = transform.position;

		// IsReleas is static and stays true after a release, so target is cleared every frame
		// until a new contact resets it.
		if(IsReleas)
			target = null;
	}
	
	
	
	void OnCollisionEnter (Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts) 
		{
			if(contact.otherCollider.tag.Equals("vehicle") )
			{
				IsReleas=false;
				pickanddrope.Isdroped=false;
				target = contact.otherCollider.gameObject;
				Ispicket_button=true;
				
			}
			
		}
		
	}
	
	void  OnTriggerEnter (Collider other)
	{
		IsReleas=false;
		pickanddrope.Isdroped=false;
		target = other.gameObject;
		Ispicket_button=true;
		
	}
	
	
	void OnTriggerExit (Collider collisionInfo)
	{
		// Leaving the trigger hides the Grab button but keeps target, so a grab already in
		// progress continues.
		Ispicket_button=false;
	}
	
	void OnGUI()
	{
		
		if(Ispicket_button &&!Ispicket)
		{
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.1f),"",GrapTexture))
			{
				Ispicket=true;
				
			}
		}
		if(target != null &&Ispicket && !IsReleas)
		{
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.1f),"",ReleasTexture))
			{
				IsReleas=true;
				Ispicket=false;
				
			}
			
		}
		
	}

}
