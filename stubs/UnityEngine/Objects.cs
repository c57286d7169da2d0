// Stand-in for Unity's objects and components (not Unity): only the members the game's scripts
// call, plus what the player example needs to build scenes. Components keep what is set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		/// <summary>Goes at the end of the frame in which t seconds of scaled time have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Engine.destroyQueue.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
		}
		/// <summary>A copy of the object with its components, awake at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the source's own components are copied, not its children. Each is copied by
			// MemberwiseClone, so list or array fields are shared with the original, unlike Unity,
			// which copies the whole hierarchy and its serialized values.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			int index = source.components.IndexOf(original as Component);
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = false;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.components.Add(clone);
			}
			Engine.Wake();
			return index < 0 ? (Object)copy : copy.components[index];
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return (ReferenceEquals(a, null) || a.destroyed) && (ReferenceEquals(b, null) || b.destroyed);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!Engine.building)
				Engine.Wake();
			return c;
		}
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)c;
			return null;
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	/// <summary>No rotation is applied: a child follows its parent's position and scale.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				parentTransform = value;
				position = p;
			}
		}
		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 s = parent.lossyScale, d = value - parent.position;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}
		internal bool IsChildOf(Transform t)
		{
			for (Transform p = this; p != null; p = p.parent)
				if (ReferenceEquals(p, t))
					return true;
			return false;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named IEnumerator method up to its first yield, then on with the frames.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (System.Collections.IEnumerator)Engine.Call(this, methodName));
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }
	public class Font : Object { }
	public class Sprite : Object { }
	public class RuntimeAnimatorController : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material instance;
		public Material material { get { return instance ?? (instance = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	/// <summary>Reports what it plays to the host instead of making a sound.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play()
		{
			if (clip == null)
				return;
			// isPlaying stays true until Pause, because no clip ever ends here, unlike Unity,
			// where it turns false when the clip finishes.
			isPlaying = true;
			if (!mute)
				Engine.Report("music " + clip.name);
		}
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		/// <summary>
		/// volumeScale is ignored, unlike Unity, which scales the shot's volume by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null && !mute)
				Engine.Report("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				// The camera's enabled flag is not checked, unlike Unity's Camera.main, which
				// returns only an enabled camera.
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		/// <summary>An orthographic camera looking along +z; the point is in screen pixels from the bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 origin = transform.position + new Vector3((p.x / Screen.width * 2f - 1f) * orthographicSize * aspect,
				(p.y / Screen.height * 2f - 1f) * orthographicSize, 0f);
			return new Ray(origin, new Vector3(0f, 0f, 1f));
		}
	}
}
