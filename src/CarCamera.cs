/*
 * Keeps a camera on the car chosen by the stored CarNumber setting. Start clears the shared
 * gameRunning flag, begins a 40-second wait and looks up the car with its distance, height and
 * Focus Point child. Until the wait ends or the player left-clicks, LateUpdate only drifts the
 * camera around the car. After that it eases yaw and height toward their targets and sits behind
 * the car. FixedUpdate supplies the target yaw and widens the view with speed, and Pause and
 * Resume freeze the follow step.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CarCamera : MonoBehaviour {	
	private Transform car;
	private Transform centerPoint;
	public float distance = 6.4f;
	public float height = 1.4f;
	public float rotationDamping = 3.0f;
	public float heightDamping = 2.0f;
	public float zoomRacio = 0.5f;
	public float defaultFov = 60;
	private bool pauseGame = false;
	private Vector3 rotationVector;
	[System.NonSerialized]
	public static bool gameRunning;
	private bool startGame = false;
	
	 public GameObject[] GOList;
	 public virtual void Start()
	 {
		 gameRunning = false;
		 StartCoroutine(makeTrue());
		 setCarCamera();
	 }

	 public virtual void LateUpdate () {
		 if(!startGame)
		 {
	         transform.LookAt(car.transform);
	         // Moves sideways at one unit per second in local space, and the LookAt each frame
	         // keeps it aimed, so the view swings around the car.
	         transform.Translate(Vector3.right* (Time.deltaTime));
		 }
		 else if(!pauseGame)
	     {
		 float wantedRotationAngle = rotationVector.y;
		 float wantedHeight = car.transform.position.y + height;
		 
		 float currentRotationAngle = transform.eulerAngles.y;
		 float currentHeight = transform.position.y;
		 	 
		 // The Lerp factor is rotationDamping times deltaTime: with 3 and 0.02 s, yaw covers 6% of
		 // the remaining gap each frame, so it eases instead of snapping.
		 currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		 
		 currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		 
		 Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle,  0);
		 
		 transform.position = car.position;
		 // Steps back along the eased yaw: at yaw 90 and distance 7, the camera ends 7 units to
		 // the car's world -x side.
		 transform.position -= currentRotation * Vector3.forward * distance;		 
	
		 transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z); 
		 transform.LookAt(centerPoint);
	 }
	}
	
	
	 public virtual void FixedUpdate()
	{
		
        // A local z velocity below -0.5 means reversing, and the target yaw is then left as it
        // was, so the camera does not swing round to the front.
        if (car.InverseTransformDirection(car.GetComponent<Rigidbody>().velocity).z < -0.5f) {			
        }
        else {
			rotationVector.y = car.eulerAngles.y;
        }
		
		
		float acc = car.GetComponent<Rigidbody>().velocity.magnitude;
		// For example, at 20 m/s with zoomRacio 0.5 and defaultFov 60, the field of view becomes
		// 70.
		GetComponent<Camera>().fieldOfView = defaultFov + acc*zoomRacio;
	}
	
	 public virtual void Pause()
	{
		pauseGame = true;
	}
	
	 public virtual void Resume()
	{
		
		pauseGame = false;
		
	}
	
	 public virtual System.Collections.IEnumerator makeTrue()
	 {
		 
		yield return new WaitForSeconds(40);
		startGame = true;
		gameRunning = true;
	 }
	 
	  public virtual void  Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
		StopCoroutine("makeTrue");
		startGame = true;
		gameRunning = true;
		}
	}
	 public virtual void  setCarCamera ()
	{
		// GetInt returns 0 when the key is absent, so the first car is the default; only 0 to 5
		// select a car.
		int carNo = PlayerPrefs.GetInt("CarNumber");
		if(carNo == 0)
		{
			car = GOList[0].transform;
			distance =  7f;
			height = 2.4f;
			centerPoint = GOList[0].transform.FindChild("Focus Point");
		}
		else if(carNo == 1)
		{
			car = GOList[1].transform;
			distance =  8.2f;
			height = 3.5f;
			centerPoint = GOList[1].transform.FindChild("Focus Point");
		}
		else if(carNo == 2)
		{
			car = GOList[2].transform;
			distance =  8f;
			height = 3.2f;
			centerPoint = GOList[2].transform.FindChild("Focus Point");
		}
		else if(carNo == 3)
		{
			car = GOList[3].transform;
			distance =  8f;
			height = 2.5f;
			centerPoint = GOList[3].transform.FindChild("Focus Point");
		}
		else if(carNo == 4)
		{
			car = GOList[4].transform;
			distance =  8f;
			height = 2.6f;
			centerPoint = GOList[4].transform.FindChild("Focus Point");
		}
		else if(carNo == 5)
		{
			car = GOList[5].transform;
			distance =  8f;
			height = 2.6f;
			centerPoint = GOList[5].transform.FindChild("Focus Point");
		}
		
	}
}
