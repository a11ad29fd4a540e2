using UnityEngine;

[System.Serializable]
public enum cDialogs {
	/// <summary>
	/// warning is index 4; Success through Paused match the other dialog enums' order.
	/// </summary>
	Success, Crashed, TimeOver, Paused, warning
}
