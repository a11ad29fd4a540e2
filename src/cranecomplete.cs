/*
 * On the first collision with a "parking"-tagged object, increments PlayerCar_Script.target once.
 * rigidbody() disables this object's levelcompletion component and makes its Rigidbody kinematic.
 */
using UnityEngine;

public class cranecomplete : MonoBehaviour {
	public int  count=0;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag  == "parking") 
		{
			if(count == 0)
			{
				print("Reached to destination");
				PlayerCar_Script.target++;
				print("count "+ count);
			}
			count++;
			
		}
		
	}

	public void rigidbody()
	{
		
			transform.GetComponent<levelcompletion>().enabled=false;
			transform.GetComponent<Rigidbody>().isKinematic=true;

	}
}
