/*
 * Declares three serializable camera-view enums; the first two have identical members in the same
 * order.
 */
using UnityEngine;

[System.Serializable]
public enum CameraAngles {
		leftside,
		back,
		front,
		rightside,
		top
	}
[System.Serializable]
public enum CameraAngles1 {
		leftside,
		back,
		front,
		rightside,
		top
	}

[System.Serializable]
public enum eCameraAngles {
		Normal, topview, steeringview, BackView
	}
