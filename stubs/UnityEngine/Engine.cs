// Stand-in for the Unity engine: the frame loop, game time, Invoke and coroutines, level loading.
// The host program drives it with Step; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float repeat;
			public long order;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static long order;
		internal static double gameTime;
		internal static string levelAsked;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static IReadOnlyList<GameObject> Objects
		{
			get { return scene; }
		}

		public static bool QuitAsked { get; internal set; }

		// Runs one frame in which realSeconds pass; returns the level the scene asked for, if any.
		public static string Step(float realSeconds, params KeyCode[] keys)
		{
			held.UnionWith(keys);
			gameTime += realSeconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				// Start runs here even for a disabled script, while Unity calls Start only once
				// the script is enabled.
				if (!behaviour.started && Alive(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour.started && behaviour.enabled && Alive(behaviour))
					Call(behaviour, "Update");
			List<Timer> due = timers.FindAll(t => t.due <= gameTime);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
			foreach (Timer timer in due)
			{
				if (!timers.Remove(timer) || !Alive(timer.owner))
					continue;
				if (timer.routine != null)
				{
					Resume(timer);
					continue;
				}
				if (timer.repeat >= 0)
				{
					timer.due += Math.Max(timer.repeat, 0.0001f);
					Schedule(timer);
				}
				Call(timer.owner, timer.method);
			}
			held.Clear();
			foreach (GameObject go in destroyed)
				Remove(go);
			destroyed.Clear();
			string level = levelAsked;
			levelAsked = null;
			if (level != null)
				foreach (GameObject go in scene.ToArray())
					if (!go.kept)
						Remove(go);
			return level;
		}

		// Empties the whole scene, kept objects too (a new run of the game).
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
				Remove(go);
			timers.Clear();
			levelAsked = null;
			QuitAsked = false;
			Time.timeScale = 1;
		}

		static void Remove(GameObject go)
		{
			scene.Remove(go);
			go.inScene = false;
			behaviours.RemoveAll(b => b.gameObject == go);
			timers.RemoveAll(t => t.owner.gameObject == go);
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return behaviour.gameObject.inScene;
		}

		internal static void Schedule(Timer timer)
		{
			timer.order = order++;
			timers.Add(timer);
		}

		internal static void Resume(Timer timer)
		{
			bool more;
			try
			{
				more = timer.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(timer.owner, e);
				return;
			}
			if (!more)
				return;
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			// Any yielded value other than WaitForSeconds resumes after one frame; Unity waits for
			// a yielded Coroutine to finish.
			timer.due = gameTime + (wait != null ? wait.seconds : 0);
			Schedule(timer);
		}

		internal static void Call(MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info == null)
				return;
			try
			{
				info.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Report(behaviour, e.InnerException);
			}
		}

		static void Report(MonoBehaviour behaviour, Exception e)
		{
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + behaviour.GetType().Name + " on " + behaviour.gameObject.name + ") " + where);
		}
	}
}
