/*
 * Opens a door by turning it a little each frame while the door camera is shown, until its
 * rotation matches the uppercollider marker. One second later it swaps to the lifter camera and
 * disables itself, ending the sequence.
 */
using UnityEngine;
[System.Serializable]
public class unloadbackdoorc : MonoBehaviour
{
	public GameObject door;
	public GameObject uppercollider;
	public GameObject liftercemra;
	public GameObject doorcemra;
	private bool IsStopedoor=false;
	 public virtual void  Start ()
	{
	doorcemra.SetActive(true);
	liftercemra.SetActive(false);
	
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
		if(IsStopedoor == false)
		{
		// Rotate takes an axis and then an angle, so each frame turns 0.1 degrees about local x.
		door.transform.Rotate(new Vector3(1,0,0) * Time.deltaTime , 0.1f);	}
		
		// Compares quaternion x components within 0.001, not Euler angles.
		if(IsStopedoor == false && !(door.transform.rotation.x > uppercollider.transform.rotation.x + 0.001f  || door.transform.rotation.x  < uppercollider.transform.rotation.x - 0.001f))
		{
		     
		     IsStopedoor=true;
		     // Invoke is requested once: the flag keeps this branch from re-arming.
		     Invoke("changecemra",1);
		  

		}

	
  }
  
   public virtual void  changecemra ()
  {
     		doorcemra.SetActive(false);
	liftercemra.SetActive(true);
	GetComponent<unloadbackdoorc>().enabled = false;
  }
}
