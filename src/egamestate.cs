using UnityEngine;

[System.Serializable]
public enum egamestate{
	/// <summary>
	/// play is 0, so an unassigned field of this type reads as play.
	/// </summary>
	play,nonplay
}
