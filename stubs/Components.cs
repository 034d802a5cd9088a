// Stand-in for the Unity engine: GUI elements, sound, rendering, physics and animation components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;
		/// <summary>
		/// Uses only the position and pixelInset; Unity also grows the rectangle by the transform's
		/// scale times the screen size.
		/// </summary>
		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// Plays nothing: each sound that starts is reported on the console, as muted where it could not be heard.
	public class AudioSource : Behaviour
	{
		AudioClip current;
		bool playing;
		double mainEnd, shotEnd;
		public bool loop;
		public float volume = 1;

		// As in Unity, a new clip stops what was playing.
		public AudioClip clip { get { return current; } set { if (value != current) playing = false; current = value; } }
		public bool isPlaying { get { return playing && (loop || Engine.realtime < mainEnd) || Engine.realtime < shotEnd; } }
		public void Play() { playing = true; mainEnd = Engine.realtime + current.length; Report(current); }
		public void Stop() { playing = false; shotEnd = 0; }
		public void PlayOneShot(AudioClip shot) { shotEnd = Math.Max(shotEnd, Engine.realtime + shot.length); Report(shot); }
		void Report(AudioClip c) { Console.WriteLine("sound: " + name + " plays " + c.name + (volume == 0 || AudioListener.volume == 0 ? " (muted)" : "")); }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void Cloned() { material = material.Copy(); }
	}
	public class SkinnedMeshRenderer : Renderer { }

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	/// Nothing falls or is pushed: the body keeps its fields, and an explosion force is reported.
	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool isKinematic;
		public float maxAngularVelocity = 7;
		public RigidbodyInterpolation interpolation;
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Console.WriteLine("physics: " + name + " thrown by an explosion of force " + explosionForce);
		}
	}

	/// A box round the object's position: center and size.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (var t = transform; t != null; t = t.parent)
				{
					var body = t.GetComponent<Rigidbody>();
					if (body != null) return body;
				}
				return null;
			}
		}
		/// <summary>
		/// Compares axis-aligned boxes and ignores the transform's rotation and scale, which a
		/// Unity box collider follows.
		/// </summary>
		internal bool Overlaps(Collider o)
		{
			Vector3 a = transform.position + center, b = o.transform.position + o.center;
			return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y && Math.Abs(a.z - b.z) * 2 < size.z + o.size.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		internal Collision(GameObject other) { gameObject = other; }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public bool isPlaying { get; private set; }
		public AnimationState this[string name] { get { if (!states.ContainsKey(name)) states[name] = new AnimationState(); return states[name]; } }
		public void Play() { isPlaying = true; }
		internal override void Cloned() { states = new Dictionary<string, AnimationState>(); }
	}
}
