/*
 * Serializable enum of nine grid positions, listed row by row, then custom.
 */
using UnityEngine;

[System.Serializable]
public enum radarLocationValues {
	topLeft,topCenter,topRight,middleLeft,middleCenter,middleRight,bottomLeft,bottomCenter,bottomRight,custom
}
