using UnityEngine;

[System.Serializable]
public enum eDialogs {
	/// <summary>
	/// Saved selections are integers, so inserting a member shifts existing editor choices.
	/// </summary>
	Success, Crashed, TimeOver, Paused
}
