// Stand-in for the sample assets' CrossPlatformInput plug-in: virtual buttons by name. A button set
// down or up during a frame (or before one) is seen by every reader in exactly the next frame.
using System.Collections.Generic;
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static HashSet<string> downNext = new HashSet<string>(), upNext = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();

		internal static void NextFrame()
		{
			down = downNext;
			up = upNext;
			downNext = new HashSet<string>();
			upNext = new HashSet<string>();
		}

		internal static void Reset()
		{
			NextFrame();
			NextFrame();
		}

		public static void SetButtonDown(string name) { downNext.Add(name); }
		public static void SetButtonUp(string name) { upNext.Add(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
	}

	/// <summary>The on-screen button that raises a virtual button.</summary>
	public class ButtonHandler : MonoBehaviour
	{
		public void SetUpState(string name) { CrossPlatformInputManager.SetButtonUp(name); }
	}
}
