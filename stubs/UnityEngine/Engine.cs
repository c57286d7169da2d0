// Stand-in for Unity's frame loop and the static services the scripts call (not Unity): time,
// input, screen, scenes, prefs, logging and the web. Engine is the host's side: the player example
// registers scene builders, sets the input and runs frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Input
	{
		internal static bool down, held;
		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches { get; internal set; }
		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// Only button 0 is tracked: any other button always reads as up here, unlike Unity, which
		/// also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// A name that is not registered gives -1, which Frame takes as no pending load, so nothing
		/// happens; Unity logs an error for a scene that is not in the build.
		/// </summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = Engine.SceneIndex(name); }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log: " + message); }
		/// <summary>Pauses the editor in Unity; a player build goes on.</summary>
		public static void Break() { }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Report("vibrate"); }
	}

	/// <summary>Kept in a plain text file, a key=value a line, written as soon as a value changes.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string path;

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			if (file != null && File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
					if (line.Contains("="))
						values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int v;
			return values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}
		public static string GetString(string key)
		{
			string s;
			return values.TryGetValue(key, out s) ? s : string.Empty;
		}
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetString(string key, string value)
		{
			string old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			Save();
		}
		public static void Save()
		{
			if (path == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>A real HTTP request (GET, or a POST of the form), run to its end when the WWW is made,
	/// so a coroutine that yields it goes on in the next frame. HttpClient honours http_proxy.</summary>
	public class WWW
	{
		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			text = string.Empty;
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(10);
					HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
					if (form != null)
						request.Content = new FormUrlEncodedContent(form.fields);
					HttpResponseMessage response = client.Send(request);
					text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	public static class Engine
	{
		const float FrameTime = 1f / 60f;
		const float FixedStep = 0.02f;
		public static Action<string> Report = Console.WriteLine;
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static bool building;
		internal static int pendingLevel = -1;
		internal static double time, fixedTime;
		static bool wasHeld;

		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }
		public static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		/// <summary>The screen as text: the scene, each active object that renders, the music, and the last GUI pass.</summary>
		public static string Show()
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			text.AppendFormat("scene {0}, time scale {1:0.##}{2}\n", scenes[Application.loadedLevel].Key, Time.timeScale, AudioListener.pause ? ", audio paused" : string.Empty);
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy)
					continue;
				Renderer r = go.GetComponent<Renderer>();
				if (r != null && r.enabled)
				{
					text.AppendFormat("object {0} {1}", go.name, go.transform.position);
					SpriteRenderer sprite = r as SpriteRenderer;
					if (sprite != null && sprite.sprite != null)
						text.Append(" sprite " + sprite.sprite.name);
					if (sprite == null)
						text.Append(" offset " + r.material.mainTextureOffset);
					foreach (KeyValuePair<string, float> f in r.material.floats)
						text.AppendFormat(" {0} {1:0.00}", f.Key, f.Value);
					text.Append("\n");
				}
				AudioSource source = go.GetComponent<AudioSource>();
				if (source != null && source.isPlaying)
					text.AppendFormat("music {0}{1}\n", source.clip.name, source.mute ? " muted" : string.Empty);
			}
			text.Append("gui\n");
			foreach (GUIItem item in GUI.Drawn)
				text.Append("  " + item + "\n");
			return text.ToString().TrimEnd();
		}
		/// <summary>The centre of the button or toggle last drawn with that style, if there is one.</summary>
		public static Vector2? Find(string style)
		{
			GUIItem found = GUI.Drawn.FindLast(i => (i.kind == "button" || i.kind == "toggle") && i.text.Split(' ')[0] == style);
			return found == null ? (Vector2?)null : found.rect.center;
		}

		/// <summary>Clears everything, as a new start of the player does.</summary>
		public static void Reset(int width, int height, string prefsFile)
		{
			scenes.Clear();
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			Physics.Reset();
			GUI.Reset();
			Screen.width = width;
			Screen.height = height;
			PlayerPrefs.Load(prefsFile);
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			time = fixedTime = 0;
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			Input.acceleration = Vector3.zero;
			Input.touches = new Touch[0];
			Input.down = Input.held = wasHeld = false;
			pendingLevel = -1;
		}
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		/// <summary>A prefab lives outside the scene: it is only copied by Instantiate.</summary>
		public static void MakePrefab(GameObject go) { objects.Remove(go); }

		/// <summary>The mouse for the next frame, top-left origin. Letting go inside a GUI button clicks it.</summary>
		public static void Mouse(float x, float y, bool held)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
			Input.down = held && !wasHeld;
			Input.held = held;
			GUI.click = !held && wasHeld ? new Vector2(x, y) : (Vector2?)null;
			wasHeld = held;
		}
		public static void SetTouch(TouchPhase phase, float x, float y, float deltaY)
		{
			Input.touches = new Touch[] { new Touch { phase = phase, position = new Vector2(x, Screen.height - y), deltaPosition = new Vector2(0f, -deltaY), deltaTime = FrameTime } };
		}
		public static void ClearTouches() { Input.touches = new Touch[0]; }
		public static void Tilt(float x, float y) { Input.acceleration = new Vector3(x, y, 0f); }
		public static void Type(string text) { GUI.typed = text; }

		public static void LoadLevel(int index)
		{
			foreach (GameObject go in objects.ToArray())
				if (!Kept(go))
					Remove(go);
			destroyQueue.RemoveAll(d => d.Key.destroyed);
			GUI.focus = -1;
			Application.loadedLevel = index;
			building = true;
			try
			{
				scenes[index].Value();
			}
			finally
			{
				building = false;
			}
			Report("scene " + scenes[index].Key);
			Wake();
		}

		static bool Kept(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (t.gameObject.keep)
					return true;
			return false;
		}

		static void Remove(GameObject go)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.transform.IsChildOf(go.transform))
				{
					// Removed scripts get no OnDisable or OnDestroy here, unlike Unity, which
					// sends both when an object is destroyed.
					o.destroyed = true;
					foreach (Component c in o.components)
						c.destroyed = true;
					objects.Remove(o);
				}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy)
						yield return (MonoBehaviour)c;
		}

		/// <summary>Awake, then OnEnable, for each behaviour on an active object that has not had them;
		/// an audio source set to play on awake starts then.</summary>
		internal static void Wake()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					if (c.awoken || !go.activeInHierarchy)
						continue;
					c.awoken = true;
					AudioSource source = c as AudioSource;
					if (source != null && source.playOnAwake)
						source.Play();
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null)
						continue;
					Call(b, "Awake");
					if (b.enabled)
						Call(b, "OnEnable");
				}
		}

		static void Starts()
		{
			Wake();
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
		}

		static void Each(string message)
		{
			Starts();
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && b.started && !b.destroyed)
					Call(b, message);
		}

		internal static void Send(GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy)
					Call((MonoBehaviour)c, message, argument);
		}

		/// <summary>Calls a script's message by name, if it has one; an exception is printed and the frame goes on.</summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			string key = b.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Report(Describe(e.InnerException, b.GetType().Name + "." + name));
				return null;
			}
		}

		static string Describe(Exception e, string where)
		{
			return e.GetType().Name + ": " + e.Message + " (in " + where + ")";
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine != null && Step(owner, routine))
				coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
		}

		static bool Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				return routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(Describe(e, owner.GetType().Name + " coroutine"));
				return false;
			}
		}

		/// <summary>One frame of 1/60 s: fixed steps, Update, coroutines, LateUpdate, one OnGUI pass,
		/// then the frame's destroys and scene load.</summary>
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			Time.time = (float)time;
			Starts();
			while (fixedTime + FixedStep <= time + 1e-6)
			{
				fixedTime += FixedStep;
				Time.deltaTime = FixedStep;
				Each("FixedUpdate");
				Physics.Step(FixedStep);
			}
			Time.deltaTime = FrameTime * Time.timeScale;
			Each("Update");
			// Each coroutine steps once a frame, whatever it yielded. In Unity, a WaitForSeconds
			// or a nested coroutine holds it back until that finishes.
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
				if (c.Key.destroyed || !c.Key.gameObject.activeInHierarchy || !Step(c.Key, c.Value))
					coroutines.Remove(c);
			Each("LateUpdate");
			GUI.BeginPass();
			// OnGUI runs once a frame here; Unity calls it several times a frame, once for each
			// GUI event, such as layout, repaint and each input event.
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && b.started)
				{
					GUI.enabled = true;
					GUI.matrix = Matrix4x4.identity;
					Call(b, "OnGUI");
				}
			GUI.click = null;
			Input.down = false;
			foreach (KeyValuePair<Object, double> d in destroyQueue.ToArray())
				if (d.Value <= time + 1e-6)
				{
					destroyQueue.Remove(d);
					GameObject go = d.Key as GameObject;
					if (go != null)
						Remove(go);
					else
						d.Key.destroyed = true;
				}
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
		}
	}
}
