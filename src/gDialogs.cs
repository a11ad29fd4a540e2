/*
 * Serializable four-member dialog enum that matches eDialogs member for member.
 */
using UnityEngine;

[System.Serializable]
public enum gDialogs {
	Success, Crashed, TimeOver, Paused
}
