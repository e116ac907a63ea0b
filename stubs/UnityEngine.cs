// Stand-in for the Unity engine: what this project uses.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 { public float x, y, z; }
public struct Quaternion { }

public class Object {
	public string name;
	/// <summary>
	/// Unity copies the original's components and applies the rotation, but this stub makes a bare
	/// object with only a Transform and ignores the rotation.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		GameObject clone = new GameObject(original.name + "(Clone)");
		clone.transform.position = position;
		return clone;
	}
}

public class GameObject : Object {
	// Stand-in only (as are Step and levels): made since the last load.
	public static List<GameObject> Scene = new List<GameObject>();
	public Transform transform;
	public bool activeSelf = true;
	internal List<Component> components = new List<Component>();
	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Scene.Add(this);
	}

	/// <summary>
	/// This only sets the flag, while Unity also runs OnEnable or OnDisable.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
}

public class Collider2D : Component { }
public class AudioClip : Object { }

public class AudioSource {
	/// <summary>
	/// This plays nothing, unlike Unity.
	/// </summary>
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
}

public class MonoBehaviour : Component {
	class Repeat { public string method; public float due, rate; }
	bool started;
	List<Repeat> repeats = new List<Repeat>();
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		repeats.Add(new Repeat { method = methodName, due = Time.time + time, rate = repeatRate });
	}

	void Call(string method) {
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	// Plays one frame.
	public static void Step(float seconds) {
		List<MonoBehaviour> behaviours = GameObject.Scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		// Start runs here even on inactive objects, unlike Unity.
		foreach (MonoBehaviour behaviour in behaviours.FindAll(b => !b.started)) {
			behaviour.started = true;
			behaviour.Call("Start");
		}
		Time.time += seconds * Time.timeScale;
		foreach (MonoBehaviour behaviour in behaviours)
			foreach (Repeat repeat in behaviour.repeats.FindAll(r => r.due <= Time.time)) {
				repeat.due += repeat.rate;
				behaviour.Call(repeat.method);
			}
	}
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Time {
	public static float time, timeScale = 1f;
}

public static class Application {
	public static string[] levels;
	public static int loadedLevel;
	public static string loadedLevelName;
	public static void LoadLevel(int index) {
		loadedLevel = index;
		loadedLevelName = levels [index];
		GameObject.Scene.Clear();
	}

	public static void LoadLevel(string name) => LoadLevel(System.Array.IndexOf(levels, name));
}
