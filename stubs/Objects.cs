// Stand-in for the game engine's scene objects (UnityEngine): objects, components and behaviours,
// only the members that the scripts call; Host runs them. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Object overloads == so that a destroyed object equals null; this stub keeps plain
	/// reference equality.
	/// </summary>
	public class Object
	{
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>Clones the object (or a component's object) with copies of its components' fields.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.SetActive(source.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var c in source.components.Skip(1))
				clone.Attach(c.Copy());
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
			(T)Instantiate((Object)original, position, rotation);

		public static void Destroy(Object obj, float t = 0) => Host.Destroy(obj, t);

		internal Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour b)
				b.awoken = b.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// Unlike Unity, this sends no OnEnable or OnDisable; only the flag changes.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake at once for a component added to an active object; here Awake waits
			// for the next Host.Frame.
			var c = new T();
			Attach(c);
			return c;
		}

		public void SendMessage(string methodName) => Host.Send(this, methodName);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>No parenting in the stand-in: localPosition is the position.</summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		/// <summary>The scripts turn only in Space.Self.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) =>
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}
}
