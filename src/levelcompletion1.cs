/*
 * Raises PlayerCar_Script23.target once, on the first collision with a parking-tagged object;
 * count keeps growing, so later contacts add nothing.
 */
using UnityEngine;
[System.Serializable]
public class levelcompletion1 : MonoBehaviour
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
		
		if(col.gameObject.tag == "parking")
		{
			
		if(count == 0)
		{
			print("Reached to destination");
			PlayerCar_Script23.target = PlayerCar_Script23.target+1;	
			print("count " +count);
		}
	
		count++;
		}
		
	}
	
	 /// <summary>
	 /// When called, turns off this object's levelcompletion component and makes its body
	 /// kinematic, so physics stops moving it.
	 /// </summary>
	 public virtual void  rigidbody ()
	{
		transform.GetComponent<levelcompletion>().enabled= false;
		transform.GetComponent<Rigidbody>().isKinematic = true;
	}
}
