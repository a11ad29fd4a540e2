/*
 * Serializable two-value game state enum: play is zero and nonplay is one.
 */
using UnityEngine;

[System.Serializable]
public enum egamestate{
	play,nonplay
}
