/*
 * Serializable enum of five dialog states, with warning added after Paused.
 */
using UnityEngine;

[System.Serializable]
public enum cDialogs {
	Success, Crashed, TimeOver, Paused, warning
}
