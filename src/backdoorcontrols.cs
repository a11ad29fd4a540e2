/*
 * Once PlayerCar_Script22 reports IsLoaded, rotates the door a small step each frame with the door
 * camera active, and sets the static Loaded when the door reaches the upper collider's
 * orientation.
 */
using UnityEngine;

public class backdoorcontrols : MonoBehaviour {

	public GameObject door;
	public GameObject uppercollider;
	public GameObject liftercemra;
	public GameObject doorcemra;
	private bool IsStopedoor = false;
	static public bool Loaded=false;
	// Use this for initialization
	void Start()
	{
		Loaded = false;
		doorcemra.SetActive(false);
		liftercemra.SetActive(true);
	}
	// Update is called once per frame
	void Update ()
	{

		if(PlayerCar_Script22.IsLoaded)
		{
			if(!IsStopedoor)
			{
				door.transform.Rotate(-new Vector3(1, 0, 0) * Time.deltaTime, 0.1f);
				doorcemra.SetActive(true);
				liftercemra.SetActive(false);
			}
		}

		// Compares quaternion x components, not angles, within ±0.001; once inside that window the
		// door stops and Loaded stays true until the next Start.
		if(door.transform.rotation.x <= uppercollider.transform.rotation.x+0.001f)
		{
			if(door.transform.rotation.x >= uppercollider.transform.rotation.x-0.001f)
			{
				IsStopedoor = true;
				Loaded = true;
			}
		}
	}
}
