// Stand-in for the Unity engine's player loop and scene loading. The program that plays the host's
// part (the example, a test) registers a builder for each scene, in place of the scene files, and runs
// the frames: each frame advances Time.time, takes that frame's key or touches, calls Start before an
// object's first Update, then Update, resumes the coroutines that are due and ends what was destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> doomed = new List<Object>();
		static List<Component> waking;
		static int frameCount;

		/// <summary>A fresh engine: time 0, no objects, no scenes, no saved prefs.</summary>
		public static void Reset()
		{
			objects.Clear();
			scenes.Clear();
			doomed.Clear();
			frameCount = 0;
			Time.time = 0;
			Input.keyDown = null;
			Input.touches = null;
			PlayerPrefs.ints.Clear();
			Random.InitState(0);
			Application.loadedLevelName = string.Empty;
			Application.quitAsked = false;
			Application.openedURL = null;
			AudioController.playing.Clear();
			GoogleMobileAd.Reset();
		}

		public static void Register(string sceneName, Action build)
		{
			scenes[sceneName] = build;
		}

		/// <summary>An object outside the scene, for Instantiate to copy: no Find returns it and it runs nothing.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public static void Frame(float seconds, string key = null, params Touch[] touches)
		{
			Time.time += seconds;
			frameCount++;
			Input.keyDown = key;
			Input.touches = touches;
			foreach(MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach(MonoBehaviour script in Scripts().Where(s => s.started))
			{
				if(Runs(script) && script.enabled) Send(script, "Update");
			}
			foreach(MonoBehaviour script in Scripts())
			{
				foreach(Routine running in script.routines.ToArray())
				{
					if(Runs(script) && !running.done && running.frame < frameCount && Time.time >= running.resumeAt)
					{
						Step(script, running);
					}
				}
			}
			foreach(Object obj in doomed.ToArray())
			{
				obj.destroyed = true;
				objects.Remove(obj as GameObject);
			}
			doomed.Clear();
			Input.keyDown = null;
			Input.touches = null;
		}

		/// <summary>Runs frames of the given length until the given time has passed.</summary>
		public static void Run(float seconds, float frame = 0.1f)
		{
			for(float end = Time.time + seconds - frame / 2; Time.time < end;)
			{
				Frame(frame);
			}
		}

		static MonoBehaviour[] Scripts()
		{
			return objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>())
				.Where(s => s.enabled).ToArray();
		}

		static bool Runs(MonoBehaviour script)
		{
			return !script.gone && script.gameObject.activeSelf;
		}

		internal static void Load(string sceneName)
		{
			objects.ForEach(go => go.destroyed = true);
			objects.Clear();
			doomed.Clear();
			Application.loadedLevelName = sceneName;
			if(scenes.TryGetValue(sceneName, out Action build))
			{
				waking = new List<Component>();
				build();
				List<Component> built = waking;
				waking = null;
				built.ForEach(Created);
			}
		}

		/// <summary>Awake runs when a component is created; while a scene is built, once the builder has wired it.</summary>
		internal static void Created(Component component)
		{
			if(!component.gameObject.inScene) return;
			if(waking != null)
			{
				waking.Add(component);
			}
			else if(component is MonoBehaviour)
			{
				Send((MonoBehaviour)component, "Awake");
			}
		}

		internal static void Doom(Object obj)
		{
			doomed.Add(obj);
		}

		internal static void Step(MonoBehaviour owner, Routine running)
		{
			if(!running.steps.MoveNext())
			{
				running.done = true;
				owner.routines.Remove(running);
				return;
			}
			WaitForSeconds wait = running.steps.Current as WaitForSeconds;
			running.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			running.frame = frameCount;
		}

		internal static void Send(MonoBehaviour script, string methodName, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
