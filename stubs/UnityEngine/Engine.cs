// Stand-in for the Unity engine's player loop: the host registers scenes and feeds input; each frame is 0.02 s, with one
// fixed step unless the host sets FixedStep off. Every effect that a real engine would show or play is printed as one
// line and kept in Said.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<Touch> Touches = new List<Touch>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static readonly List<string> Said = new List<string>();
		public static bool Quitting;
		// Whether frames run the fixed physics step (FixedUpdate and triggers); a real engine skips it in a frame shorter
		// than the step.
		public static bool FixedStep = true;
		internal static int frame;
		internal static int? pendingLevel;
		internal static KeyCode? key;
		internal static Vector2? press, release;
		internal static readonly List<(MonoBehaviour owner, string method, float due)> Invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Say(string line)
		{
			Said.Add(line);
			Console.WriteLine(line);
		}

		public static void Load(int index)
		{
			Objects.Clear();
			Invokes.Clear();
			routines.Clear();
			touching.Clear();
			Scenes[index]();
			Say("loaded level " + index);
		}

		public static void Key(KeyCode code)
		{
			key = code;
			Step();
		}

		// A press in one frame and a release in the next, at one GUI point (origin top-left).
		public static void Click(float x, float y)
		{
			press = new Vector2(x, y);
			Step();
			release = new Vector2(x, y);
			Step();
		}

		// One frame with that finger at a screen point (origin bottom-left); a held finger stays, stationary, after it.
		public static void Finger(int id, TouchPhase phase, float x, float y)
		{
			int i = Touches.FindIndex(t => t.fingerId == id);
			Vector2 last = i < 0 ? new Vector2(x, y) : Touches[i].position;
			var touch = new Touch { fingerId = id, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(x - last.x, y - last.y) };
			if (i < 0) Touches.Add(touch); else Touches[i] = touch;
			Step();
		}

		public static void Step()
		{
			frame++;
			GUI.Record.Clear();
			foreach (var behaviour in Live<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList())
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			if (FixedStep)
			{
				Broadcast("FixedUpdate");
				var now = new HashSet<(Collider, Collider)>(from c in Live<CharacterController>() from t in Live<Collider>()
					where t.isTrigger && c.Overlaps(t) select ((Collider)c, t));
				foreach (var (a, b) in touching.Except(now).ToList()) Meet(a, b, "OnTriggerExit");
				foreach (var (a, b) in now.Except(touching).ToList()) Meet(a, b, "OnTriggerEnter");
				touching = now;
			}
			Broadcast("Update");
			foreach (var call in Invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).ToList())
			{
				Invokes.Remove(call);
				Send(call.owner, call.method);
			}
			foreach (var step in routines.Where(r => r.due <= Time.time).ToList())
			{
				routines.Remove(step);
				Resume(step.owner, step.routine);
			}
			Broadcast("OnGUI");
			key = null;
			press = release = null;
			Touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < Touches.Count; i++)
				Touches[i] = new Touch { fingerId = Touches[i].fingerId, position = Touches[i].position, phase = TouchPhase.Stationary };
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
		}

		internal static IEnumerable<T> Live<T>() => Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Messages are found by name, private methods included; inactive or destroyed objects and disabled behaviours get none.
		internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			if (!behaviour.enabled || !behaviour.gameObject.activeSelf || !Objects.Contains(behaviour.gameObject)) return;
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}

		static void Broadcast(string message)
		{
			foreach (var behaviour in Live<MonoBehaviour>().ToList()) Send(behaviour, message);
		}

		static void Meet(Collider a, Collider b, string message)
		{
			foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, b);
			foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, a);
		}
	}
}
