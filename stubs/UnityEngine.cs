// Stand-in for the Unity engine: only the members the scripts call.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
	public static Vector2 ClampMagnitude(Vector2 vector, float max) => MathF.Sqrt(vector.x * vector.x + vector.y * vector.y) is var length && length > max ? new(vector.x * max / length, vector.y * max / length) : vector;
	public static implicit operator Vector3(Vector2 vector) => new(vector.x, vector.y, 0);
	public static implicit operator Vector2(Vector3 vector) => new(vector.x, vector.y);
}

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public class GameObject
{
	public string tag;
	public List<Component> components = new();
	public Transform transform => (Transform)components[0];
	public GameObject() => AddComponent<Transform>();
	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Transform : Component
{
	public Vector3 position, localScale = new(1, 1, 1);
}

public class Collider2D : Component
{
}

public class Rigidbody2D : Component
{
	public Vector2 velocity;
	public void AddForce(Vector2 force) => velocity = (Vector3)force * Time.deltaTime + velocity;
}

public class MonoBehaviour : Component
{
	public static List<(float time, MonoBehaviour behaviour, string methodName)> invokes = new();
	/// <summary>
	/// Only queues the call; unlike Unity, nothing runs it unless Level01.Step does.
	/// </summary>
	public void Invoke(string methodName, float time) => invokes.Add((Time.time + time, this, methodName));
	public static void print(object message) => Debug.Log(message);
}

public static class Time
{
	/// <summary>
	/// Unlike Unity's read-only, frame-varying clock, both are plain fields: deltaTime stays 0.02
	/// and time advances only when Level01.Step adds to it.
	/// </summary>
	public static float deltaTime = 0.02f, time;
}

public static class Input
{
	public static string pressed;
	public static bool GetButtonDown(string buttonName) => pressed == buttonName;
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}
