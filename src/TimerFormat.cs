using UnityEngine;

/// <summary>
/// Formats the HUD timer: remaining seconds as minutes and seconds, "mm:ss". 159 gives "02:39".
/// </summary>
public class TimerFormat {
	public static string FormatTime(int seconds) {
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
}
