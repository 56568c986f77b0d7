// Stand-in for the Unity 4 engine, not the engine itself: input, time, levels, settings, physics of boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The host presses and releases buttons and sets axes; a press counts as down for one frame.</summary>
	public static class Input
	{
		private static readonly HashSet<string> down = new HashSet<string>();
		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName)
		{
			return axes.GetValueOrDefault(axisName);
		}

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		public static void Press(string buttonName)
		{
			down.Add(buttonName);
			held.Add(buttonName);
		}

		public static void Release(string buttonName)
		{
			held.Remove(buttonName);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			down.Clear();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	/// <summary>A level load waits for the end of the frame.</summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("[quit]");
		}
	}

	public static class Screen
	{
		public static bool lockCursor;
		public static bool showCursor = true;
	}

	public static class QualitySettings
	{
		private static int level = 3;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = index;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Boxes only. Disabled colliders and inactive objects take no part.</summary>
	public static class Physics
	{
		internal static HashSet<(Collider a, Collider b, bool trigger)> contacts = new HashSet<(Collider, Collider, bool)>();

		private static List<Collider> Colliders()
		{
			return Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();
		}

		/// <summary>The nearest box that the ray enters within the distance; a box it starts inside is passed over.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Colliders())
			{
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				Bounds b = c.bounds;
				for (int i = 0; i < 3; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (d == 0)
					{
						exit = o < b.min[i] || o > b.max[i] ? -1 : exit;
						continue;
					}
					float t1 = (b.min[i] - o) / d, t2 = (b.max[i] - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter > 0 && enter <= exit && enter <= distance)
				{
					distance = enter;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}

		/// <summary>Sends the trigger and collision messages for overlapping boxes where one side has a Rigidbody.</summary>
		internal static void Step()
		{
			List<Collider> all = Colliders();
			var now = new HashSet<(Collider a, Collider b, bool trigger)>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if ((a.rigidbody != null || b.rigidbody != null) && a.bounds.Intersects(b.bounds))
					{
						now.Add((a, b, a.isTrigger || b.isTrigger));
					}
				}
			}
			foreach (var c in contacts.Where(c => c.trigger && !now.Contains(c)))
			{
				Send(c, "OnTriggerExit");
			}
			foreach (var c in now)
			{
				if (!contacts.Contains(c))
				{
					Send(c, c.trigger ? "OnTriggerEnter" : "OnCollisionEnter");
				}
				if (c.trigger)
				{
					Send(c, "OnTriggerStay");
				}
			}
			contacts = now;
		}

		private static void Send((Collider a, Collider b, bool trigger) contact, string message)
		{
			contact.a.gameObject.SendMessage(message, contact.trigger ? contact.b : new Collision(), SendMessageOptions.DontRequireReceiver);
			contact.b.gameObject.SendMessage(message, contact.trigger ? contact.a : new Collision(), SendMessageOptions.DontRequireReceiver);
		}
	}

	public static class GeometryUtility
	{
		/// <summary>Left, right, bottom, top, near and far, from the camera's pose, field of view and aspect; normals point inward.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Transform t = camera.transform;
			Vector3 p = t.position, f = t.forward;
			Quaternion r = t.rotation;
			float v = camera.fieldOfView * Mathf.Deg2Rad / 2, h = MathF.Atan(MathF.Tan(v) * camera.aspect);
			return new Plane[]
			{
				new Plane(r * new Vector3(MathF.Cos(h), 0, MathF.Sin(h)), p),
				new Plane(r * new Vector3(-MathF.Cos(h), 0, MathF.Sin(h)), p),
				new Plane(r * new Vector3(0, MathF.Cos(v), MathF.Sin(v)), p),
				new Plane(r * new Vector3(0, -MathF.Cos(v), MathF.Sin(v)), p),
				new Plane(f, p + f * camera.nearClipPlane),
				new Plane(-f, p + f * camera.farClipPlane)
			};
		}

		/// <summary>False when the box lies wholly on the outer side of a plane.</summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 e = bounds.extents;
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal;
				float reach = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
				if (Vector3.Dot(n, bounds.center) + plane.distance + reach < 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}
