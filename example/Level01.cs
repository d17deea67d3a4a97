// Does the Unity editor's part: builds scene Level01 in code and runs its frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Level01
{
	public static GameObject player;
	public static List<GameObject> objects;
	/// <summary>
	/// Non-player objects overlapping the player as of the last Step.
	/// </summary>
	static HashSet<GameObject> touching;

	public static void Main(string[] args) => Run(int.Parse(args[0]), args.Skip(1).Select(int.Parse).ToArray());

	public static void Run(int frames, params int[] jumpFrames)
	{
		Build();
		for (int frame = 1; frame <= frames; frame++)
		{
			Step(jumpFrames.Contains(frame));
			if (frame % 10 == 0)
				Debug.Log($"{frame}: {player.transform.position}");
		}
	}

	public static void Build()
	{
		objects = new();
		touching = new();
		MonoBehaviour.invokes.Clear();
		// Clearing the request matters: otherwise every later Step would still see Level01
		// requested and rebuild again.
		SceneManager.requested = null;
		player = Add(0, 0.5f);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		var controller = player.AddComponent<PlayerController>();
		(controller.startForce, controller.velo, controller.maxVelo, controller.jumpForce) = (1, 5, 6, 3);
		Add(0, 0, 20, 0.2f).AddComponent<Grounded>();
		Add(-8, 0.5f).AddComponent<LeftSpring>();
		Add(8, 0.5f).AddComponent<RightSpring>();
		Add(5, 2).AddComponent<Finish>();
		var camera = Add(0, 0.5f, z: -10).AddComponent<CameraFollow>();
		(camera.Player, camera.SmoothAmount) = (player.transform, 5);
		Call(components, "Start");
	}

	static GameObject Add(float x, float y, float width = 1, float height = 1, float z = 0)
	{
		var gameObject = new GameObject();
		(gameObject.transform.position, gameObject.transform.localScale) = (new(x, y, z), new(width, height, 1));
		objects.Add(gameObject);
		return gameObject;
	}

	public static void Step(bool jump)
	{
		Time.time += Time.deltaTime;
		Input.pressed = jump ? "Jump" : null;
		Call(components, "FixedUpdate");
		var body = player.transform.GetComponent<Rigidbody2D>();
		// Gravity goes through AddForce, so vertical speed drops by 9.81 × 0.02 = 0.1962 each
		// frame.
		body.AddForce(new(0, -9.81f));
		var position = player.transform.position + (Vector3)body.velocity * Time.deltaTime;
		// A floor at y 0.5, where the unit-high player's bottom sits on y 0; landing also zeroes
		// vertical speed.
		if (position.y < 0.5f)
			(position.y, body.velocity) = (0.5f, new(body.velocity.x, 0));
		player.transform.position = position;
		foreach (var other in objects.Where(other => other != player))
			if (Overlaps(player.transform, other.transform) ? touching.Add(other) : touching.Remove(other))
				Call(other.components, touching.Contains(other) ? "OnTriggerEnter2D" : "OnTriggerExit2D", body.GetComponent<Collider2D>());
		Call(components, "Update");
		// ToList takes the due calls up front, so removing them doesn't disturb the loop.
		foreach (var due in MonoBehaviour.invokes.Where(invoke => invoke.time <= Time.time).ToList())
		{
			MonoBehaviour.invokes.Remove(due);
			Call(new[] { due.behaviour }, due.methodName);
		}
		// Rebuilding last lets the whole frame finish on the old scene; Time.time is not reset.
		if (SceneManager.requested == "Level01")
			Build();
	}

	/// <summary>
	/// localScale is taken as the full box size centred on position; boxes whose edges only touch
	/// don't overlap.
	/// </summary>
	static bool Overlaps(Transform a, Transform b) => Math.Abs(a.position.x - b.position.x) < (a.localScale.x + b.localScale.x) / 2 && Math.Abs(a.position.y - b.position.y) < (a.localScale.y + b.localScale.y) / 2;

	public static IEnumerable<Component> components => objects.SelectMany(gameObject => gameObject.components);

	/// <summary>
	/// Only non-public instance methods are found, so public ones are skipped; parameterless
	/// methods get no arguments.
	/// </summary>
	static void Call(IEnumerable<Component> targets, string methodName, params object[] arguments)
	{
		foreach (var target in targets)
		{
			var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
			method?.Invoke(target, method.GetParameters().Length == 0 ? null : arguments);
		}
	}
}
