// Stand-in for the Unity engine (UnityEngine.Object, GameObject and the components the scripts use).
// Not the engine: it keeps scene objects, their components and the engine rules the scripts rest on
// (a destroyed object equals null, Instantiate copies an object with its wiring), and Host runs the
// frames. Nothing is drawn, no physics runs and no clip or particle plays for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool gone { get { return destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.gone;
			bool bNull = ReferenceEquals(b, null) || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Copies the object of the original with all its components and their field values;
		/// fields that point at parts of the original point at the same parts of the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", true);
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			Dictionary<Object, Object> parts = new Dictionary<Object, Object>();
			parts[source] = copy;
			parts[source.transform] = copy.transform;
			foreach(Component part in source.components.Skip(1))
			{
				parts[part] = copy.Attach((Component)Activator.CreateInstance(part.GetType()));
			}
			foreach(Component part in source.components)
			{
				CopyFields(part, (Component)parts[part], parts);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component part in copy.components)
			{
				Host.Created(part);
			}
			return parts[original];
		}

		/// <summary>
		/// Copies every instance field, private ones included. Unity's Instantiate copies only the
		/// fields it serializes.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> parts)
		{
			for(Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				if(type == typeof(MonoBehaviour)) continue;
				foreach(FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(from);
					Object part = value as Object;
					field.SetValue(to, part is not null && parts.ContainsKey(part) ? parts[part] : value);
				}
			}
		}

		/// <summary>Ends the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if(obj != null)
			{
				Host.Doom(obj);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			activeSelf = true;
			transform = Attach(new Transform());
			if(inScene)
			{
				Host.objects.Add(this);
			}
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			Host.Created(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			// In this stub, a name that no script has does nothing. In Unity, SendMessage by
			// default logs an error when nothing receives it.
			foreach(MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				Host.Send(script, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			return Live().FirstOrDefault(go => go.name == name.TrimStart('/'));
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Live().FirstOrDefault(go => go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Live().Where(go => go.tag == tag).ToArray();
		}

		static IEnumerable<GameObject> Live()
		{
			return Host.objects.Where(go => !go.destroyed && go.activeSelf).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool gone { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Routine> routines = new List<Routine>();

		/// <summary>Runs the routine at once up to its first yield; Host resumes it when it is due.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine running = new Routine { steps = routine };
			routines.Add(running);
			Host.Step(this, running);
			return new Coroutine();
		}

		public void StopAllCoroutines()
		{
			routines.ForEach(running => running.done = true);
			routines.Clear();
		}
	}

	internal class Routine
	{
		public IEnumerator steps;
		public float resumeAt;
		public int frame;
		public bool done;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Collider : Component {}

	public class Renderer : Component
	{
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }

		public void SetTextureScale(string property, Vector2 scale) { scales[property] = scale; }

		public Vector2 GetTextureOffset(string property) { return offsets.TryGetValue(property, out Vector2 v) ? v : new Vector2(0, 0); }

		public Vector2 GetTextureScale(string property) { return scales.TryGetValue(property, out Vector2 v) ? v : new Vector2(1, 1); }
	}

	public class Sprite : Object {}

	public class AnimationClip : Object {}

	/// <summary>Legacy animation: remembers which clip plays; clips never run out here.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		/// <summary>
		/// Clips never end here, so isPlaying stays true until Stop. In Unity it turns false once a
		/// non-looping clip finishes.
		/// </summary>
		public bool isPlaying { get { return playing != null; } }
		AnimationClip playing;

		public void Play() { playing = clip; }

		public void Stop() { playing = null; }

		public void Stop(string clipName)
		{
			if(IsPlaying(clipName)) playing = null;
		}

		public bool IsPlaying(string clipName) { return playing != null && playing.name == clipName; }
	}

	public class ParticleSystem : Component
	{
		public bool isStopped { get; private set; }

		public void Stop() { isStopped = true; }
	}
}
