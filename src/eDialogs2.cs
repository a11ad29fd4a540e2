using UnityEngine;

[System.Serializable]
public enum eDialogs2 {
	/// <summary>
	/// Index 0, Success, is the default for any unassigned field of this type.
	/// </summary>
	Success, Crashed, TimeOver, Paused
}
