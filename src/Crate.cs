using UnityEngine;

public class Crate : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		
	}

	// Update is called once per frame
	public void Update () {
		
	}

	public void OnCollisionEnter (Collision col) {

	// Any contact with a "ground"-tagged object marks the truck crashed.
	if (col.gameObject.tag == "ground") {
			PlayerCar_Script22.isCrashed = true;
		}
	}
 
}
