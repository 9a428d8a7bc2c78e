// Stand-in for the Unity 4 engine (UnityEngine), which is not in the repository: only the members
// that src/, the player and the tests use, and the engine's frame loop (Engine). What a player
// would see or hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public enum KeyCode { Escape }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) {}
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			if (obj != null) obj.Remove();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public Transform transform { get; private set; }
		public Renderer renderer { get; private set; }
		public AudioSource audio { get; private set; }
		public ParticleEmitter particleEmitter { get; private set; }
		public ParticleSystem particleSystem { get; private set; }

		/// <summary>A blank object of the current level, at the origin, with the parts that every object has here.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			renderer = AddComponent<Renderer>();
			audio = AddComponent<AudioSource>();
			particleEmitter = AddComponent<ParticleEmitter>();
			particleSystem = AddComponent<ParticleSystem>();
			Engine.objects.Add(this);
		}

		/// <summary>The live object of that name; where the level has none, a blank placeholder.</summary>
		public static GameObject Find(string name)
		{
			return Live(name) ?? new GameObject(name);
		}

		internal static GameObject Live(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls the named method, whatever its visibility, on each behaviour of the object.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, methodName);
			}
		}

		internal override void Remove()
		{
			base.Remove();
			Engine.objects.Remove(this);
			foreach (Component c in components.ToArray()) c.Destroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }

		internal override void Remove()
		{
			Destroyed();
			gameObject.components.Remove(this);
		}

		/// <summary>A behaviour is told with OnDestroy.</summary>
		internal void Destroyed()
		{
			base.Remove();
			if (this is MonoBehaviour) Engine.Call(this, "OnDestroy");
		}
	}

	/// <summary>Keeps its position relative to its parent, so a child moves with it; the angles are plain numbers.</summary>
	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Print(name + " plays");
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Print(name + " stops");
		}
	}

	public class ParticleEmitter : Component
	{
		public void Emit(int count)
		{
			Engine.Print(name + " emits " + count);
		}
	}

	public class ParticleSystem : Component
	{
		bool on;

		public void Play()
		{
			if (!on) Engine.Print(name + " particles on");
			on = true;
		}

		public void Stop()
		{
			if (on) Engine.Print(name + " particles off");
			on = false;
		}
	}

	public class BoxCollider : Component {}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Screen units are world units here.</summary>
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static KeyCode? down;

		/// <summary>True on the frame the key goes down only, not while it is held.</summary>
		public static bool GetKeyDown(KeyCode key) { return down == key; }
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class Time
	{
		public const float deltaTime = 1f / 30;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message.ToString());
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open " + url);
		}

		public static void Quit()
		{
			Engine.HasQuit = true;
			Engine.Print("quit");
		}
	}

	/// <summary>
	/// The frame loop, and what the player and the tests drive the game with. A frame is 1/30 s:
	/// Start of each new behaviour, the mouse messages, Update of every behaviour, the coroutines
	/// whose wait is over, then a level load if one was asked for.
	/// </summary>
	public static class Engine
	{
		public static TextWriter Output = Console.Out;
		public static bool HasQuit { get; internal set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int pendingLevel = -1;
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;
		static GameObject held;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double due;
		}

		internal static double Now { get { return frame / 30.0; } }

		/// <summary>Clears everything, loads the level and runs its first frame.</summary>
		public static void Start(int level)
		{
			objects.Clear();
			routines.Clear();
			frame = 0;
			held = null;
			Input.down = null;
			Input.mousePosition = new Vector3();
			Screen.showCursor = true;
			HasQuit = false;
			Load(level);
			Frame();
		}

		public static void Frame()
		{
			Frame(held, held == null ? new string[0] : new[] { "OnMouseDrag" });
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 30); i++) Frame();
		}

		/// <summary>A click on the object's button, in one frame.</summary>
		public static void Tap(string name)
		{
			GameObject o = GameObject.Live(name);
			if (o == null || o.GetComponent<tk2dButton>() == null)
			{
				Print(name + " has no button");
				return;
			}
			Frame(o, new[] { "OnMouseDown", "OnMouseUp" });
		}

		/// <summary>Mouse down at the object's position; it stays held until Release.</summary>
		public static void Press(string name)
		{
			held = GameObject.Find(name);
			Input.mousePosition = held.transform.position;
			Frame(held, new[] { "OnMouseDown" });
		}

		/// <summary>Moves the mouse to world x, y for one frame.</summary>
		public static void Move(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Frame();
		}

		public static void Release()
		{
			GameObject o = held;
			held = null;
			Frame(o, new[] { "OnMouseUp" });
		}

		/// <summary>Holds the key down for one frame, or for that many seconds.</summary>
		public static void Key(KeyCode key, float seconds = 0)
		{
			Input.down = key;
			Frame();
			Input.down = null;
			Wait(seconds - 1f / 30);
		}

		static void Frame(GameObject target, string[] mouse)
		{
			frame++;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started || b.destroyed) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (string message in mouse)
			{
				if (target != null) target.SendMessage(message);
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && !b.destroyed) Call(b, "Update");
			}
			foreach (Routine r in routines.ToArray())
			{
				if (Now >= r.due - 1e-6) Resume(r);
			}
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				foreach (Component c in o.components)
				{
					if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
				}
			}
			return all;
		}

		/// <summary>Every object not kept goes, with its coroutines and tweens; then the level is built.</summary>
		static void Load(int level)
		{
			pendingLevel = -1;
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.kept) Object.Destroy(o);
			}
			if (held != null && held.destroyed) held = null;
			Scenes.Build(level);
			Application.loadedLevel = level;
			Print("level " + level + " loaded");
		}

		/// <summary>Runs a coroutine on to its next yield, and keeps it while it waits.</summary>
		internal static void Resume(Routine r)
		{
			routines.Remove(r);
			if (r.owner.destroyed || !r.body.MoveNext()) return;
			r.due = Now + ((WaitForSeconds)r.body.Current).seconds;
			routines.Add(r);
		}

		internal static object Call(object target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Print(string line)
		{
			Output.WriteLine(line);
		}
	}
}
