// Stand-in for Unity's behaviours and built-in components: not Unity itself. They hold their state and
// draw or play nothing.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		[NonSerialized] internal bool awoken;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy && !Host.IsPrefab(gameObject))
				{
					if (value && !b.onEnableCalled) Host.Enable(b);
					else if (!value && b.onEnableCalled) Host.Disable(b);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started, onEnableCalled;

		/// <summary>Runs the routine at once up to its first yield; it then belongs to this behaviour.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Host.Start(this, routine);
			return new Coroutine();
		}

		public static void print(object message) { System.Diagnostics.Debug.WriteLine(message); }
	}

	public sealed class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		[NonSerialized] Material own;
		public int sortingOrder;
		public string sortingLayerName = "Default";

		/// <summary>As in Unity, the first read gives this renderer its own copy of the shared material.</summary>
		public Material material
		{
			get { return own ?? (own = sharedMaterial == null ? new Material() : new Material(sharedMaterial)); }
			set { own = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A tap hits it when the point falls inside its box, centred on the object.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>Plays no clips: it only remembers the last state asked for.</summary>
	public class Animator : Behaviour
	{
		public string current;
		public void Play(string stateName) { current = stateName; }
		public void SetTrigger(string name) { current = name; }
		public void SetBool(string name, bool value) { }
	}

	public class Animation : Behaviour
	{
		public void Play() { }
	}

	/// <summary>Plays nothing: it only keeps whether it is playing and the last one-shot clip.</summary>
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool playOnAwake = true;
		public AudioClip lastOneShot;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { color = source.color; name = source.name; }
		public void SetFloat(string name, float value) { }
		public void SetColor(string name, Color value) { if (name == "_Color") color = value; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
	}

	/// <summary>Looks along +z: a screen point is the world point with the same x and y.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider of an active object whose box holds the ray's x and y.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float best = float.MaxValue;
			foreach (GameObject go in Host.Live())
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					Vector3 c = go.transform.position;
					if (!box.enabled || Math.Abs(ray.origin.x - c.x) > box.size.x / 2 || Math.Abs(ray.origin.y - c.y) > box.size.y / 2 || c.z > best)
						continue;
					best = c.z;
					hitInfo.transform = go.transform;
				}
			return hitInfo.transform != null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute() { }
		public SpaceAttribute(float height) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
