// Stand-in for the game engine's player loop (UnityEngine): the host side that a program or a test
// calls to play the engine's part. It runs frames, sends mouse messages, runs coroutines and keeps the
// log and the recorded application calls. Not the engine; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public double wait;
			public int frame;
		}

		class Routine : Timer
		{
			public MonoBehaviour owner;
			public IEnumerator body;
		}

		class Doomed : Timer
		{
			public Object target;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Doomed> destroys = new List<Doomed>();
		internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		static readonly bool[] wasHeld = new bool[3];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		internal static double now;
		static int frame;
		static GameObject mouseTarget;

		/// <summary>Every object of the scene, in the order made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;
		/// <summary>Each Debug.Log line, each ad call and each exception a script threw in a frame.</summary>
		public static List<string> Log { get; } = new List<string>();
		public static int LoadedLevelIndex { get; internal set; } = -1;
		public static bool QuitCalled { get; internal set; }
		public static string OpenedUrl { get; internal set; }

		/// <summary>Ends every object and clears preferences, input, the log and the records.</summary>
		public static void Reset()
		{
			EndScene();
			PlayerPrefs.values.Clear();
			Array.Clear(held); Array.Clear(wasHeld); Array.Clear(down); Array.Clear(up);
			keys.Clear();
			touches = new Touch[0];
			Input.mousePosition = Vector3.zero;
			Log.Clear();
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Screen.width = 800;
			Screen.height = 480;
			LoadedLevelIndex = -1;
			QuitCalled = false;
			OpenedUrl = null;
			now = 0;
			frame = 0;
		}

		/// <summary>Down and up are derived on the next frame.</summary>
		public static void SetMouseButton(int button, bool pressed) => held[button] = pressed;
		/// <summary>GetKeyDown reads true until the next frame ends.</summary>
		public static void PressKey(KeyCode key) => keys.Add(key);
		public static void SetTouches(params Touch[] current) => touches = current;
		public static AudioClip Clip(float length) => new AudioClip { length = length };
		/// <summary>The state that an Animation or Animator played last.</summary>
		public static string LastPlayed(Behaviour animation) => (animation as Animation)?.played ?? (animation as Animator)?.played;

		/// <summary>One frame: Awake, Start, Update, mouse messages, coroutines due, delayed Destroys.</summary>
		public static void Frame(float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.deltaTime = deltaTime;
			for (int b = 0; b < held.Length; b++)
			{
				down[b] = held[b] && !wasHeld[b];
				up[b] = !held[b] && wasHeld[b];
				wasHeld[b] = held[b];
			}
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.awoken && Live(b)))
			{
				b.awoken = true;
				Safe(() => Call(b, "Awake"));
			}
			foreach (var b in behaviours.Where(b => b.awoken && !b.started && b.enabled && Live(b)))
			{
				b.started = true;
				Safe(() => Call(b, "Start"));
			}
			foreach (var b in behaviours.Where(b => b.started))
				if (b.enabled && Live(b))
					Safe(() => Call(b, "Update"));
			MouseMessages();
			RunRoutines(deltaTime);
			foreach (var d in destroys.ToList())
				if (Due(d, deltaTime))
				{
					destroys.Remove(d);
					End(d.target);
				}
			keys.Clear();
		}

		/// <summary>A wait counts frame time from the frame after it was set.</summary>
		static bool Due(Timer t, float deltaTime)
		{
			if (t.frame != frame)
				t.wait -= deltaTime;
			return t.wait <= 1e-6;
		}

		static void MouseMessages()
		{
			if (Input.GetMouseButtonDown(0))
			{
				var camera = Camera.main;
				mouseTarget = camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out var hit) ? hit.collider.gameObject : null;
				if (mouseTarget != null)
					Safe(() => Send(mouseTarget, "OnMouseDown"));
			}
			else if (Input.GetMouseButton(0) && mouseTarget != null && !mouseTarget.destroyed)
				Safe(() => Send(mouseTarget, "OnMouseDrag"));
			if (Input.GetMouseButtonUp(0) && mouseTarget != null && !mouseTarget.destroyed)
				Safe(() => Send(mouseTarget, "OnMouseUp"));
		}

		static void RunRoutines(float deltaTime)
		{
			foreach (var r in routines.ToList())
			{
				if (!Live(r.owner))
					routines.Remove(r);
				else if (routines.Contains(r) && r.frame != frame && Due(r, deltaTime))
					Safe(() => Step(r));
			}
		}

		/// <summary>Runs the body to its next yield; WaitForSeconds waits that long in frame time, anything else a frame.</summary>
		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch { routines.Remove(r); throw; }
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			r.wait = (r.body.Current as WaitForSeconds)?.seconds ?? 0;
			r.frame = frame;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		/// <summary>Calls the named method on every behaviour of the object, private or not; an IEnumerator runs as a coroutine.</summary>
		internal static void Send(GameObject target, string method)
		{
			foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
				Call(b, method);
		}

		static void Call(MonoBehaviour b, string method)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m == null)
				return;
			object result = null;
			try { result = m.Invoke(b, null); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			if (result is IEnumerator body)
				StartCoroutine(b, body);
		}

		/// <summary>As in the engine, a script's exception is logged and the frame goes on.</summary>
		static void Safe(Action action)
		{
			try { action(); }
			catch (Exception e) { Write(e.GetType().Name + ": " + e.Message); }
		}

		static bool Live(MonoBehaviour b) => !b.gameObject.destroyed && b.gameObject.activeSelf && b.gameObject.components.Contains(b);

		internal static void Write(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Destroy(Object target, float t) => destroys.Add(new Doomed { target = target, wait = t, frame = frame });

		static void End(Object target)
		{
			if (target is GameObject g)
			{
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (target is Component c)
				c.gameObject.components.Remove(c);
		}

		internal static void EndScene()
		{
			foreach (var g in objects.ToList())
				End(g);
			routines.Clear();
			destroys.Clear();
			mouseTarget = null;
		}
	}
}
