// Stand-in for the Unity 4 engine: what the scripts call and the host needs.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
	public override string ToString() => $"({x:0.##}, {y:0.##})";
}

public record struct Vector3(float x, float y, float z)
{
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public record struct Ray(Vector3 origin);
public record struct RaycastHit(Vector3 point);
public struct Quaternion { public static Quaternion identity; }
public enum KeyCode { None, Space, Escape, Return }

public class Object
{
	public string name;
	bool destroyed;
	public static implicit operator bool(Object o) => o is { destroyed: false };
	/// <summary>
	/// Gives a new empty object named with (Clone) and ignores rotation; Unity's Instantiate copies
	/// the original's components too.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };
	public static void Destroy(Object obj, float t) => Time.After(t, () => obj.destroyed = true);
}

public class GameObject : Object
{
	public static List<GameObject> scene = new();
	public string tag;
	public Transform transform = new();
	public bool activeSelf = true;
	List<MonoBehaviour> components = new();

	public GameObject(string name) { this.name = name; scene.Add(this); }
	public Camera camera => GetComponent<Camera>();
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : MonoBehaviour, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

	/// <summary>
	/// A message that no component handles passes silently; Unity by default logs an error.
	/// </summary>
	public void SendMessage(string methodName) => components.ToList().ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class MonoBehaviour : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public void Invoke(string methodName, float time) => Time.After(time, () => gameObject.SendMessage(methodName));
}

public class Transform { public Vector3 position; }
public class Renderer : MonoBehaviour { public float alpha = 1; }
public class BoxCollider : MonoBehaviour { public Vector3 size = new(1, 1, 1); }
public class BoxCollider2D : MonoBehaviour { public Vector2 size, center; }

// Orthographic along +z; orthographicSize is half the view's height.
public class Camera : MonoBehaviour
{
	public float orthographicSize = 5;
	public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.camera;
	public Ray ScreenPointToRay(Vector3 p) => new(ScreenToWorldPoint(p with { z = 0 }));

	public Vector3 ScreenToWorldPoint(Vector3 p) => new(transform.position.x + (2 * p.x - Screen.width) * orthographicSize / Screen.height, transform.position.y + (2 * p.y - Screen.height) * orthographicSize / Screen.height, transform.position.z + p.z);
}

public static class Physics
{
	/// <summary>
	/// Casts only along +z from the ray's origin and sees only BoxColliders, whereas Unity uses the
	/// ray's direction and every collider.
	/// </summary>
	public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
	{
		Vector3 o = ray.origin;
		var hits = GameObject.scene.Select(g => g.GetComponent<BoxCollider>()).OfType<BoxCollider>()
			.Where(b => Math.Abs(b.transform.position.x - o.x) <= b.size.x / 2 && Math.Abs(b.transform.position.y - o.y) <= b.size.y / 2)
			.Select(b => b.transform.position.z - b.size.z / 2 - o.z).Where(d => d >= 0 && d <= maxDistance);
		hit = new(o with { z = o.z + hits.DefaultIfEmpty().Min() });
		return hits.Any();
	}
}

public static class Input
{
	public static Vector3 mousePosition;
	public static int touchCount, mouseButton = -1;
	public static KeyCode key;
	public static bool GetMouseButtonDown(int button) => button == mouseButton;
	public static bool GetKeyDown(KeyCode k) => k == key;
}

public static class Screen { public static int width = 800, height = 480; }

public static class Time
{
	public static float timeScale = 1, time;
	static PriorityQueue<Action, float> due = new();
	internal static void After(float delay, Action run) => due.Enqueue(run, time + delay);

	public static void Advance(float seconds)
	{
		time += seconds * timeScale;
		while (due.TryPeek(out _, out float at) && at <= time)
			due.Dequeue()();
	}
}

public static class PlayerPrefs
{
	static Dictionary<string, object> saved = new();
	public static int GetInt(string key) => (int)saved.GetValueOrDefault(key, 0);
	public static string GetString(string key) => (string)saved.GetValueOrDefault(key, "");
	public static void SetInt(string key, int value) => saved[key] = value;
	public static void SetString(string key, string value) => saved[key] = value;
}

public static class Application
{
	public static string loadedLevelName, openedURL;
	public static bool quitRequested;
	/// <summary>
	/// Sets a flag rather than quitting as Unity does.
	/// </summary>
	public static void Quit() => quitRequested = true;
	public static void OpenURL(string url) => openedURL = url;
	/// <summary>
	/// Only records the name and empties the object list, where Unity loads that scene's objects.
	/// </summary>
	public static void LoadLevel(string name) { loadedLevelName = name; GameObject.scene.Clear(); }
}
