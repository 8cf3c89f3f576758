// Stand-in for the Unity engine's objects and components: only the members that the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// In this stub, Destroy removes a GameObject at once and ignores components; Unity
			// destroys at the end of the current frame and can destroy components too.
			if (obj is GameObject go && Engine.Objects.Remove(go)) Engine.Say(go.name + " destroyed");
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.Live<Component>().Where(type.IsInstanceOfType).ToArray();
			var array = Array.CreateInstance(type, found.Length);
			found.CopyTo(array, 0);
			return (Object[])array;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour) Engine.Send(behaviour, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (value != activeSelf) Engine.Say(name + (value ? " made active" : " made inactive"));
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Engine.Invokes.Add((this, methodName, Time.time + time));

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public static void print(object message) => Engine.Say(message.ToString());
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// This stub ignores the volume scale and only prints the clip's name, unlike Unity, which
		/// plays the clip at that volume.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Say("played " + clip.name);
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
