// Stands in for the Unity engine: objects, components and game objects, as the scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a null reference is false here; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate((GameObject)original, position);

		public static void Destroy(Object obj) => Destroy(obj, 0f);

		/// <summary>
		/// A component passed here fails the cast to GameObject; Unity would remove just that
		/// component.
		/// </summary>
		public static void Destroy(Object obj, float t) => Engine.destroys.Add(((GameObject)obj, Engine.clock + t));
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal void CopyTo(GameObject go)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = go;
			go.components.Add(copy);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Timer { owner = this, routine = routine });

		public void Invoke(string method, float time) => InvokeRepeating(method, time, 0f);

		public void InvokeRepeating(string method, float time, float repeatRate) =>
			Engine.timers.Add(new Engine.Timer { owner = this, method = method, due = Engine.clock + time, repeat = repeatRate });

		public void CancelInvoke(string method) => Engine.timers.RemoveAll(t => t.owner == this && t.method == method);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public int layer;
		public bool activeSelf = true;
		internal bool destroyed;

		/// <summary>
		/// A new object enters the scene that is loaded, or being built.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Renderer renderer => GetComponent<Renderer>();

		public Collider2D collider2D => GetComponent<Collider2D>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>
		/// Only sets the flag; Unity also sends OnEnable and OnDisable to the scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public void SetActiveRecursively(bool state) => SetActive(state);

		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null);

		public void BroadcastMessage(string methodName, object parameter) => Engine.Broadcast(this, methodName, parameter);

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		internal bool IsUnder(GameObject root) => this == root || transform.parent != null && transform.parent.gameObject.IsUnder(root);
	}

	public class Transform : Component
	{
		private Vector3 _position;
		public Quaternion rotation;
		public Transform parent;

		public Vector3 position
		{
			get => _position;
			set
			{
				var old = _position;
				_position = value;
				Engine.Moved(gameObject, old);
			}
		}
	}
}
