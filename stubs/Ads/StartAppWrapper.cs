// Stand-in for the StartApp ad SDK: its splash ad is not rebuilt, the call prints one line.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		public static void showSplash() { Debug.Log("ads: StartApp showSplash"); }
	}
}
