// Stand-in for the Unity engine (Unity 4 API): only the members that src/ calls, plus a few for the
// host side (marked so), which the engine itself would be. No renderer, sound or Android VM here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class SerializeField : Attribute {}
public class HideInInspector : Attribute {}

public class Object {
	public string name;
	internal bool destroyed;

		// A destroyed Object compares equal to null and tests false, as in Unity
	public static bool operator ==(Object a, Object b) {
		bool aNull = (object)a == null || a.destroyed;
		bool bNull = (object)b == null || b.destroyed;
		return aNull || bNull ? aNull && bNull : (object)a == (object)b;
	}
	public static bool operator !=(Object a, Object b) { return !(a == b); }
	public static implicit operator bool(Object o) { return o != null; }

		// Copies a GameObject with copies of its components into the scene, then wakes the copies
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject from = (GameObject)original;
		GameObject copy = new GameObject(from.name);
		copy.tag = from.tag;
		copy.transform = (Transform)from.transform.MemberwiseClone();
		copy.transform.gameObject = copy;
		copy.transform.localPosition = position;
		copy.transform.localRotation = rotation;
		foreach (Component c in from.components) {
			Component k = (Component)c.MemberwiseClone();
			k.gameObject = copy;
			if (k is MonoBehaviour) ((MonoBehaviour)k).started = false;
			copy.components.Add(k);
		}
		foreach (Component k in copy.components.ToArray()) k.Call("Awake");
		return copy;
	}

	public static void Destroy(Object obj) {
		obj.destroyed = true;
		if (obj is GameObject) {
			GameObject.scene.Remove((GameObject)obj);
			foreach (Component c in ((GameObject)obj).components) c.destroyed = true;
		} else if (obj is Component) {
			((Component)obj).gameObject.components.Remove((Component)obj);
		}
	}

	public static void DontDestroyOnLoad(Object target) {
		Component c = target as Component;
		((object)c != null ? c.gameObject : (GameObject)target).kept = true;
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	internal bool kept;
	public Transform transform;
	public string tag = "Untagged";

	public GameObject(string name) {
		this.name = name;
		transform = new Transform();
		transform.gameObject = this;
		scene.Add(this);
	}

	public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// Null serialized fields get the serializer's value first, then Awake runs in the scene
	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
			if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(string)) f.SetValue(c, "");
			else if (f.FieldType.IsDefined(typeof(SerializableAttribute), false)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
		}
		c.gameObject = this;
		components.Add(c);
		if (scene.Contains(this)) c.Call("Awake");
		return c;
	}

	public T GetComponent<T>() where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	public void SendMessage(string methodName) {
		foreach (Component c in components.ToArray()) c.Call(methodName);
	}
	public void SendMessage(string methodName, object value) {
		foreach (Component c in components.ToArray()) c.Call(methodName, new object[] { value });
	}

	public static GameObject[] FindGameObjectsWithTag(string tag) {
		return scene.Where(g => g.tag == tag).ToArray();
	}

		// Host side: how the host finds a button by name
	public static GameObject Find(string name) {
		return scene.FirstOrDefault(g => g.name == name);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }

	public T GetComponent<T>() where T : Component {
		return gameObject.GetComponent<T>();
	}

		// Calls the method of that name whatever its access, passing args when it takes any
	internal object Call(string method, params object[] args) {
		MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return m == null ? null : m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
	}
}

public class MonoBehaviour : Component {
	internal bool started;
}

public class Transform : Component {
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Transform parent;
	public Transform root { get { return parent == null ? this : parent.root; } }
}

public class Material : Object {
	public Color color;
}

public class Renderer : Component {
	public Material material;
}

	// No sound device: playing is a flag
public class AudioSource : Component {
	public bool isPlaying { get; private set; }
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion {
	public float x, y, z, w;
	public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		// Degrees, turned about z, then x, then y
	public static Quaternion Euler(Vector3 euler) {
		double d = Math.PI / 360;
		float sx = (float)Math.Sin(euler.x * d), cx = (float)Math.Cos(euler.x * d);
		float sy = (float)Math.Sin(euler.y * d), cy = (float)Math.Cos(euler.y * d);
		float sz = (float)Math.Sin(euler.z * d), cz = (float)Math.Cos(euler.z * d);
		return new Quaternion {
			x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz,
			z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz };
	}
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public static class Mathf {
	public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	public static float Floor(float f) { return (float)Math.Floor(f); }
}

public static class Screen {
		// Set by the host
	public static int width = 640, height = 960;
}

public enum KeyCode { Escape, Menu, Home }

public static class Input {
	public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key) && !Engine.keysBefore.Contains(key); }
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class Application {
	public static string loadedLevelName;

		// Scene files are not here: the host builds each level's objects
	public static void LoadLevel(string name) {
		foreach (GameObject g in GameObject.scene.ToArray()) {
			if (!g.transform.root.gameObject.kept) Object.Destroy(g);
		}
		loadedLevelName = name;
		Debug.Log("LoadLevel " + name);
	}

	public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
}

	// Kept in a small file in the working folder, as on the device
public static class PlayerPrefs {
	const string path = "playerprefs.txt";

	static Dictionary<string, string> Keys() {
		if (!File.Exists(path)) return new Dictionary<string, string>();
		return File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(l => l[0], l => l[1]);
	}

	public static bool HasKey(string key) { return Keys().ContainsKey(key); }
	public static string GetString(string key) {
		string value;
		return Keys().TryGetValue(key, out value) ? value : "";
	}
	public static void SetString(string key, string value) {
		Dictionary<string, string> keys = Keys();
		keys[key] = value;
		File.WriteAllLines(path, keys.Select(k => k.Key + "\t" + k.Value));
	}
	public static void DeleteAll() { File.Delete(path); }
}

public static class Resources {
	static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Host side: an asset is out of the scene, so it gets no Start or Update and outlives LoadLevel
	public static void Add(string path, Object asset) {
		assets[path] = asset;
		if (asset is GameObject) GameObject.scene.Remove((GameObject)asset);
	}

	public static Object Load(string path) {
		Object asset;
		return assets.TryGetValue(path, out asset) ? asset : null;
	}
	public static Object Load(string path, Type systemTypeInstance) { return Load(path); }
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

	// No Android VM here: calls are logged
public class AndroidJavaObject {
	protected string name;
	internal AndroidJavaObject(string name) { this.name = name; }
	public override string ToString() { return name; }
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) : base(className) {}
	public void CallStatic(string methodName, params object[] args) {
		Debug.Log(name + "." + methodName + "(" + string.Join(", ", args) + ")");
	}
	public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(name + "." + fieldName); }
}

	// Host side, not Unity's: runs frames as the engine's loop does
public static class Engine {
	class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; }

	internal static KeyCode[] keys = new KeyCode[0], keysBefore = new KeyCode[0];
	static float time;
	static List<Routine> routines = new List<Routine>();

		// Start once for each new behaviour, then Update for each; keysHeld are down through this frame
	public static void Frame(float seconds, params KeyCode[] keysHeld) {
		keysBefore = keys;
		keys = keysHeld;
		foreach (MonoBehaviour b in Behaviours()) {
			if (!b || b.started) continue;
			b.started = true;
			IEnumerator body = b.Call("Start") as IEnumerator;
			if (body != null) Step(new Routine { owner = b, body = body });
		}
		foreach (MonoBehaviour b in Behaviours()) {
			if (b) b.Call("Update");
		}
		time += seconds;
		foreach (Routine r in routines.ToArray()) {
			if (time >= r.until) Step(r);
		}
	}

		// Runs a coroutine to its next WaitForSeconds
	static void Step(Routine r) {
		routines.Remove(r);
		if (!r.owner || !r.body.MoveNext()) return;
		WaitForSeconds wait = r.body.Current as WaitForSeconds;
		r.until = time + (wait == null ? 0 : wait.seconds);
		routines.Add(r);
	}

	static MonoBehaviour[] Behaviours() {
		return GameObject.scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
	}

		// Sets a serialized field as a scene does
	public static void SetField(Object target, string field, object value) {
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}

}
