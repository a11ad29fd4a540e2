using UnityEngine;

/// <summary>
/// The dumper truck's touch steering. PlayerCar_Script enables it once the truck may drive and steers
/// with PlayerCar_Script.xAxis, which this sets each frame: -1 while a finger is on the left button, 1
/// on the right one, else 0.
/// </summary>
public class dumpertuchsteering : MonoBehaviour {
	private Texture LeftButtonNormalText;
	private Texture LeftButtonActiveText;
	private Texture RightButtonNormalText;
	private Texture RightButtonActiveText;
	private Rect LeftbuttonRect;
	private Rect RightbuttonRect;

	void Start () {
		// The same places and textures as the forklift's own steering buttons.
		LeftbuttonRect = new Rect(0.01f * Screen.width, 0.62f * Screen.height, 0.10f * Screen.width, 0.20f * Screen.height);
		RightbuttonRect = new Rect(0.15f * Screen.width, 0.62f * Screen.height, 0.10f * Screen.width, 0.20f * Screen.height);
		LeftButtonNormalText = (Texture)Resources.Load("left-off");
		LeftButtonActiveText = (Texture)Resources.Load("left-h");
		RightButtonNormalText = (Texture)Resources.Load("Right-off");
		RightButtonActiveText = (Texture)Resources.Load("Right-h");
	}

	void Update () {
		float axis = 0;
		foreach (Touch touch in Input.touches) {
			// Touch y counts up from the bottom while the GUI rects count down from the top.
			Vector2 pos = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if (LeftbuttonRect.Contains(pos))
				axis = -1;
			if (RightbuttonRect.Contains(pos))
				axis = 1;
		}
		PlayerCar_Script.xAxis = axis;
	}

	void OnGUI () {
		GUI.DrawTexture(LeftbuttonRect, PlayerCar_Script.xAxis < 0 ? LeftButtonActiveText : LeftButtonNormalText);
		GUI.DrawTexture(RightbuttonRect, PlayerCar_Script.xAxis > 0 ? RightButtonActiveText : RightButtonNormalText);
	}
}
