using UnityEngine;
[System.Serializable]
public class LevelLoader : MonoBehaviour
{
	// Use this for initialization
	 public virtual void  Start ()
	{
		// Loads the scene at build index 1 as soon as this object starts.
		Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	 public virtual void  Update ()
	{
		
	}
}
