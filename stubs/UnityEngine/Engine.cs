// Stand-in for Unity's engine: what the engine does for the scripts in src/, done plainly for a host to call.
// It loads the scenes that the host builds, runs the frames and sends the scripts their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The loaded scene's objects, inactive ones included.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>What was played, opened, loaded or quit, for the host to print: "sound: NAME", "url: URL", "scene: NAME", "quit".</summary>
		public static readonly List<string> log = new List<string>();
		public static bool quit;
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static int next = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject pressed;

		/// <summary>Starts the player afresh with these scenes in build order, loading the first.</summary>
		public static void Play(params (string name, Action build)[] build)
		{
			scenes.Clear();
			scenes.AddRange(build);
			log.Clear();
			Input.axes.Clear();
			Time.timeScale = 1f;
			quit = false;
			Load(0);
		}

		static void Load(int index)
		{
			scene.Clear();
			touching.Clear();
			pressed = null;
			Application.loadedLevel = index;
			log.Add("scene: " + scenes[index].name);
			scenes[index].build();
		}

		/// <summary>Runs one frame of seconds with the pointer at a screen point, button 0 pressed or not.</summary>
		public static void Frame(float seconds, bool press, Vector3 pointer)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Input.Set(press, pointer);
			var colliders = Active<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!Overlap(a.transform, b.transform))
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
					{
						Enter(a, b);
						Enter(b, a);
					}
				}
			touching = now;
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit hit;
				pressed = Physics.Raycast(Camera.main.ScreenPointToRay(pointer), out hit) ? hit.transform.gameObject : null;
				Send(pressed, "OnMouseDown");
			}
			else if (press)
				Send(pressed, "OnMouseDrag");
			if (Input.GetMouseButtonUp(0))
				Send(pressed, "OnMouseUp");
			var behaviours = Active<MonoBehaviour>().ToList();
			foreach (var b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in behaviours)
				if (b.gameObject.activeInHierarchy)
					Call(b, "Update");
			foreach (var a in Active<AnimationEvents>().ToList())
				a.Step(Time.deltaTime);
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (next >= 0)
			{
				Load(next);
				next = -1;
			}
		}

		static void Enter(Collider self, Collider other)
		{
			if (self.isTrigger || other.isTrigger)
				Send(self.gameObject, "OnTriggerEnter", other);
			else
				Send(self.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
		}

		internal static IEnumerable<T> Active<T>() where T : Component =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		internal static bool Near(float distance, float size) => Math.Abs(distance) < size / 2;

		static bool Overlap(Transform a, Transform b) =>
			Near(a.position.x - b.position.x, a.localScale.x + b.localScale.x)
			&& Near(a.position.y - b.position.y, a.localScale.y + b.localScale.y)
			&& Near(a.position.z - b.position.z, a.localScale.z + b.localScale.z);

		/// <summary>Calls the message by name, private or public, on each component of an active object.</summary>
		internal static void Send(GameObject target, string message, object argument = null)
		{
			if (target != null && target.activeInHierarchy)
				foreach (var c in target.components.ToList())
					Call(c, message, argument);
		}

		static void Call(Component c, string message, object argument = null)
		{
			var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { argument });
		}
	}

	/// <summary>An animation reduced to its events: each sends a message to its own object at its time, in scaled time, once or looping.</summary>
	public class AnimationEvents : Component
	{
		public float length;
		public bool loop;
		public (float time, string message)[] events;
		float time;

		internal void Step(float seconds)
		{
			float from = time;
			time += seconds;
			Fire(from, time);
			if (loop && time > length)
				Fire(0, time -= length);
		}

		void Fire(float from, float to)
		{
			foreach (var e in events)
				if (from <= e.time && e.time < to)
					Engine.Send(gameObject, e.message);
		}
	}
}
