using UnityEngine;

[System.Serializable]
public enum radarLocationValues {
	/// <summary>
	/// Nine presets run row by row, top-left to bottom-right; custom is 9.
	/// </summary>
	topLeft,topCenter,topRight,middleLeft,middleCenter,middleRight,bottomLeft,bottomCenter,bottomRight,custom
}
