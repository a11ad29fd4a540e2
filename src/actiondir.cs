using UnityEngine;

public class actiondir : MonoBehaviour
{
	
	public Transform tracking;
	public Transform center;
	private Transform pivot;
	// Use this for initialization
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{ 
		// This turns to face tracking every frame; tracking must be assigned.
		transform.LookAt(tracking.position);
	}
}
