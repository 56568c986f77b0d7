// Stand-in for the Unity 4 engine, not the engine itself: the host side that the start and the tests drive.
// It keeps the scene, loads the registered levels and runs one frame of 1/60 s, calling the
// scripts' messages by name as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The levels in build order, each building its objects in code.</summary>
		public static List<Action> levels = new List<Action>();
		public static List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		internal static int pendingLevel = -1;
		private static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public static void Load(int level)
		{
			scene = new List<GameObject>();
			invokes.Clear();
			Physics.contacts.Clear();
			pendingLevel = -1;
			quit = false;
			Application.loadedLevel = level;
			Console.WriteLine("[level] " + level);
			levels[level]();
		}

		public static void Frame()
		{
			Time.deltaTime = 1f / 60;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
			{
				if (Runs(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			Physics.Step();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
			{
				if (Runs(b))
				{
					Call(b, "Update", null);
				}
			}
			foreach (var i in invokes.Where(i => i.time <= Time.time).ToList())
			{
				// One cancelled by an earlier call of this frame is gone from the list and does not run.
				if (invokes.Remove(i))
				{
					Call(i.behaviour, i.method, null);
				}
			}
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
			Input.EndFrame();
		}

		internal static void Invoke(MonoBehaviour behaviour, string method, float delay)
		{
			invokes.Add((behaviour, method, Time.time + delay));
		}

		internal static void CancelInvoke(MonoBehaviour behaviour, string method)
		{
			invokes.RemoveAll(i => i.behaviour == behaviour && i.method == method);
		}

		private static IEnumerable<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(g => g.components).OfType<MonoBehaviour>();
		}

		internal static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>Calls the named method, public or not, with the argument where it takes one.</summary>
		internal static void Call(Component target, string method, object argument)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { argument });
			}
		}

		/// <summary>Copies an object with its children and components into the scene; each renderer gets its own material.</summary>
		internal static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.active = parent == null || original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component clone = c.Clone(copy);
				if (clone is Renderer r)
				{
					r.material = new Material(r.material);
				}
				if (clone is MonoBehaviour b)
				{
					b.started = false;
				}
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}
	}
}
