// Stand-in for Unity's engine, written from what the scripts in src/ call: the pointer, touches and axes.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool held, down, up;

		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches { get; private set; } = new Touch[0];

		/// <summary>What GetAxis answers, set by the host.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		/// <summary>The frame's pointer: one finger that is down while pressed and Ended for the one frame after.</summary>
		internal static void Set(bool pressed, Vector3 at)
		{
			down = pressed && !held;
			up = held && !pressed;
			var phase = down ? TouchPhase.Began : up ? TouchPhase.Ended
				: at.x != mousePosition.x || at.y != mousePosition.y ? TouchPhase.Moved : TouchPhase.Stationary;
			touches = pressed || up ? new[] { new Touch { phase = phase } } : new Touch[0];
			held = pressed;
			mousePosition = at;
		}
	}
}
