using UnityEngine;

[System.Serializable]
public enum gDialogs {
	/// <summary>
	/// Keep this order; scenes and prefabs store the member's integer, not its name.
	/// </summary>
	Success, Crashed, TimeOver, Paused
}
