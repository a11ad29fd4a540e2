/*
 * Hands control between two vehicles every frame from PlayerCar_Script22.target. Below 2, the
 * lifter's script runs and the dumper's script and camera are off; at 2 or more, the roles flip.
 */
using UnityEngine;
[System.Serializable]
public class vehical_contols : MonoBehaviour
{
	public GameObject lifter_controls;
	public GameObject dumper_controls;
	public GameObject dumper_cemra;
	 public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
		 if(PlayerCar_Script22.target < 2)
		{
		  	lifter_controls.GetComponent<PlayerCar_Script22>().enabled =true;
		  	dumper_controls.GetComponent<PlayerCar_Script>().enabled =false;
		  	dumper_cemra.SetActive(false);
		}
		else
		{
				lifter_controls.GetComponent<PlayerCar_Script22>().enabled =false;
		  	dumper_controls.GetComponent<PlayerCar_Script>().enabled =true;
		  	dumper_cemra.SetActive(true);
		}
	}
}
