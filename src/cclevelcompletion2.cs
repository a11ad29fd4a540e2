/*
 * Increments PlayerCar_Script22.target only on this object's first collision with a
 * "parking"-tagged object; count blocks any later increment.
 */
using UnityEngine;

public class cclevelcompletion2 : MonoBehaviour {
	public int  count=0;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 
	void OnCollisionEnter(Collision col)
	{

		print (col.gameObject.tag);
		if(col.gameObject.tag  == "parking") 
		{
			if(count == 0)
			{
				print("Reached to destination");
				PlayerCar_Script22.target++;
				print("count "+ count);
			}
			count++;
		
		}

	}
}
