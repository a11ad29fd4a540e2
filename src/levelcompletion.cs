/*
 * Raises PlayerCar_Script22.target only on the first collision with a parking-tagged object; count
 * keeps growing, so later contacts add nothing.
 */
using UnityEngine;
[System.Serializable]
public class levelcompletion : MonoBehaviour
{
	 public int count =0;
	 public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
	 
	}
	 public virtual void  OnCollisionEnter ( UnityEngine.Collision col)
	{
		print(col.gameObject.tag);
		if(col.gameObject.tag == "parking")
		{
		if(count == 0)
		{
				print("Reached to destination");
				PlayerCar_Script22.target = PlayerCar_Script22.target+1;	
				print("count " +count);
		}
		
				count++;
		}
		
	}
}
