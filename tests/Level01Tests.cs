/*
 * Drives Level01 step by step under xUnit and checks the springs with the following camera,
 * jumping only when grounded, and the delayed restart at the finish. Each Run call rebuilds the
 * scene, so Run(0) just builds it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level01Tests
{
	/// <summary>
	/// Single throws unless exactly one such component exists.
	/// </summary>
	static T Find<T>() => Level01.components.OfType<T>().Single();

	static Vector3 Run(int frames, params int[] jumpFrames)
	{
		Level01.Run(frames, jumpFrames);
		return Level01.player.transform.position;
	}

	[Fact]
	public void SpringsTurnThePlayerBackAndTheCameraFollows()
	{
		Run(0);
		bool pushed = false, turnedLeft = false, turnedRight = false;
		for (int frame = 1; frame <= 300; frame++)
		{
			Level01.Step(false);
			var (x, speed, camera) = (Level01.player.transform.position.x, Find<Rigidbody2D>().velocity.x, Find<CameraFollow>().transform.position);
			// 6 is the controller's maxVelo, plus a small float margin.
			Assert.InRange(speed, -6.0001f, 6.0001f);
			Assert.InRange(camera.x - x, -2, 2);
			Assert.Equal(-10, camera.z);
			pushed |= Find<RightSpring>().transform.position.x > 8;
			turnedLeft |= speed < 0 && x > 6;
			turnedRight |= turnedLeft && speed > 0 && x < -6;
		}
		Assert.True(pushed && turnedRight);
	}

	[Fact]
	public void JumpLiftsThePlayerOnlyWhenGrounded()
	{
		Assert.True(Run(10, 1).y > 1);
		// A second jump on frame 10, while in the air, must change nothing.
		Assert.Equal(Run(70, 1), Run(70, 1, 10));
		Assert.True(Find<PlayerController>().isGrounded);
	}

	[Fact]
	public void FinishRestartsLevel01OneSecondLater()
	{
		Run(0);
		var player = Level01.player;
		for (int frame = 1; MonoBehaviour.invokes.Count == 0 && frame < 100; frame++)
			Level01.Step(frame == 44);
		Assert.Single(MonoBehaviour.invokes);
		// At 0.02 s per Step, one second is 50 steps: 49 keep the old player, and two more must
		// rebuild the scene.
		for (int frame = 1; frame < 50; frame++)
			Level01.Step(false);
		Assert.Same(player, Level01.player);
		Level01.Step(false);
		Level01.Step(false);
		Assert.NotSame(player, Level01.player);
	}
}
