/*
 * Serializable enum of four dialog states, with values zero to three.
 */
using UnityEngine;

[System.Serializable]
public enum eDialogs {
	Success, Crashed, TimeOver, Paused
}
