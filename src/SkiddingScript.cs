using UnityEngine;

/// <summary>
/// Holds the skid flag PlayerCar_Script sets each frame: 0 while braking, 1 otherwise.
/// </summary>
public class SkiddingScript : MonoBehaviour {
	public static float skidAt;
}
