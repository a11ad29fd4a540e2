/*
 * Serializable enum with the same four members, in the same order, as eDialogs.
 */
using UnityEngine;

[System.Serializable]
public enum eDialogs2 {
	Success, Crashed, TimeOver, Paused
}
