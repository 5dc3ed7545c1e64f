// Stand-in for the Unity engine, not the engine: the frame loop the engine runs, with time,
// input and the application, driven by the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the scene: Awake when it starts, then frame by frame Start, Update, due invokes and
	/// coroutines, and destroys. Each frame lasts 1/Application.targetFrameRate seconds of game
	/// time, scaled by Time.timeScale.
	/// </summary>
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public long frame;
		}

		const double Early = 1e-6;
		const int DefaultFrameRate = 60;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		internal static bool sceneStarted;
		internal static double now;
		internal static float frameTime, unscaledFrameTime;
		static long frameCount;

		/// <summary>Empties the scene and sets time, input, sound and the application back to their start.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			routines.Clear();
			sceneStarted = false;
			now = 0;
			frameTime = unscaledFrameTime = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Application.hasQuit = false;
			Application.loadedLevelName = null;
			AudioListener.volume = 1;
			AudioSource.heard.Clear();
			Input.Clear();
		}

		/// <summary>Wakes every behaviour in the scene, once its fields are set.</summary>
		public static void StartScene()
		{
			sceneStarted = true;
			foreach (GameObject o in objects.ToArray())
				if (o.inScene)
					foreach (Component c in o.components.ToArray())
						if (c is MonoBehaviour)
							Awake((MonoBehaviour)c);
		}

		/// <summary>Takes the object, with its children, out of the scene: a prefab never runs; Instantiate copies it in.</summary>
		public static void MakePrefab(GameObject root)
		{
			root.prefab = true;
		}

		/// <summary>One frame with the mouse button pressed at a screen point.</summary>
		public static void Click(Vector3 screenPosition)
		{
			Input.mouseDown = true;
			Input.mousePosition = screenPosition;
			Frame();
		}

		/// <summary>One frame with the key pressed.</summary>
		public static void Key(string key)
		{
			Input.key = key;
			Frame();
		}

		public static void Frame()
		{
			int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : DefaultFrameRate;
			unscaledFrameTime = (float)(1.0 / rate);
			frameTime = unscaledFrameTime * Time.timeScale;
			now += frameTime;
			frameCount++;
			MonoBehaviour[] running = Array.FindAll(Object.FindObjectsOfType<MonoBehaviour>(), b => b.enabled);
			foreach (MonoBehaviour b in running)
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in running)
				if (b.gameObject.active && b.enabled)
					Send(b, "Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner == null)
					invokes.Remove(i);
				else if (i.due <= now + Early && invokes.Contains(i))
				{
					if (i.rate > 0)
						i.due += i.rate;
					else
						invokes.Remove(i);
					Send(i.owner, i.method);
				}
			}
			foreach (Routine r in routines.ToArray())
				if (r.due <= now + Early && r.frame != frameCount)
				{
					routines.Remove(r);
					Run(r);
				}
			foreach (Object o in destroyQueue.ToArray())
				Kill(o);
			destroyQueue.Clear();
			Input.Clear();
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
		}

		internal static void Run(Routine r)
		{
			if (r.owner == null)
				return;
			try
			{
				if (!r.body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.due = wait != null ? now + wait.seconds : now;
			r.frame = frameCount;
			routines.Add(r);
		}

		// Messages are found by name, public or not, as the engine finds them.
		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try
			{
				m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Kill(Object o)
		{
			if (o.destroyed)
				return;
			var go = o as GameObject;
			if ((object)go == null)
			{
				var c = (Component)o;
				if (c is Transform)
					go = c.gameObject;
				else
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					return;
				}
			}
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.transform.parent = null;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get { return Engine.frameTime; } }
		public static float unscaledDeltaTime { get { return Engine.unscaledFrameTime; } }
	}

	public static class Input
	{
		internal static bool mouseDown;
		internal static string key;
		public static Vector3 mousePosition;

		internal static void Clear()
		{
			mouseDown = false;
			key = null;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(string name)
		{
			return key == name;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>Set by Quit: the program is to end.</summary>
		public static bool hasQuit;
		/// <summary>The scene last asked for with LoadLevel; no other scene exists.</summary>
		public static string loadedLevelName;

		public static void Quit()
		{
			hasQuit = true;
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}
}
