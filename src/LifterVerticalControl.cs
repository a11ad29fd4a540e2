/*
 * Moves lefter straight up or down in world space at one unit per second from the vertical input
 * axis. After moving, Update recomputes two flags for the next frame. Within 0.1 of the upper
 * marker's height, raising stops; within 1.2 of the lower marker's height, lowering stops. The
 * opposite direction still works in both cases.
 */
using UnityEngine;
[System.Serializable]
public class LifterVerticalControl : MonoBehaviour
{
	public GameObject lefter;
	public GameObject uppercollider_area;
	public GameObject lowercollider_area;
	private bool upper_boolean = true;
	private bool lower_boolean = true;
	 public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
		if(Input.GetAxis("Vertical") > 0 )
		{
		 if(upper_boolean)
		{
			lefter.transform.Translate(Vector3.up*(Time.deltaTime),Space.World);
		}
		}
		if(Input.GetAxis("Vertical") < 0 )
		{
			if(lower_boolean)
			{
			lefter.transform.Translate(-Vector3.up*(Time.deltaTime),Space.World);
		}
		}
		if(lefter.transform.position.y > uppercollider_area.transform.position.y + 0.1f  || lefter.transform.position.y  < uppercollider_area.transform.position.y - 0.1f)
		{
			upper_boolean = true;
		}
		else
		{
			upper_boolean = false;
		}
		if(lefter.transform.position.y > lowercollider_area.transform.position.y + 1.2f  || lefter.transform.position.y  < lowercollider_area.transform.position.y - 1.2f)
		{
			lower_boolean = true;
		}
		else
		{
			lower_boolean = false;
		}
	}
}
