// Stand-in for the Unity 4 engine, not the engine itself: the built-in components. Nothing is drawn or
// heard; what a player would hear is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Camera.main is the enabled camera tagged MainCamera.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float aspect = 16f / 9;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;

		public static Camera main
		{
			get { return Engine.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	/// <summary>A box of the given size around its transform's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds
		{
			get { return new Bounds(transform.position, size); }
		}
	}

	public class Collision
	{
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	/// <summary>Stores what it is given; nothing falls or moves by itself.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force)
		{
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void Play()
		{
			if (volume > 0)
			{
				Console.WriteLine("[sound] " + name);
			}
		}
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float time;
		public float length = 1;
	}

	/// <summary>Clips are made on first use; Play records the clip it is given.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState { name = name };
				}
				return states[name];
			}
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		public IEnumerator GetEnumerator()
		{
			return states.Values.GetEnumerator();
		}
	}
}
