/*
 * Drives the effect scripts through the test host and reads the results off velocities, positions,
 * Physics.gravity and Animator integers. The Rigidbody stub adds force / mass * Host.FrameSeconds
 * to its velocity, so each expected velocity is written as a force times Host.FrameSeconds.
 */
using UnityEngine;
using Xunit;

/// <summary>Tilt gravity, pulls, particle pushes, swipes, fish and self-destruction.</summary>
public class EffectsTests : Scene
{
	static Rigidbody Body(string name, float x, float y)
	{
		GameObject go = Obj(name);
		go.transform.position = new Vector3(x, y, 0);
		return go.AddComponent<Rigidbody>();
	}

	[Fact]
	public void TiltBecomesGravity()
	{
		Add<Gravity_effect>(Obj("Gravity"));
		// The expected gravity is the tilt's x and y times 2.5 (0.4 becomes 1, -0.8 becomes -2),
		// with z set to 0.
		Host.Tilt(new Vector3(0.4f, -0.8f, 0.3f));
		Host.Frame();
		Assert.Equal(1f, Physics.gravity.x, 4);
		Assert.Equal(-2f, Physics.gravity.y, 4);
		Assert.Equal(0f, Physics.gravity.z);
	}

	[Fact]
	public void PullGrowsWithDistance()
	{
		GameObject magnet = Obj("Magnet");
		Rigidbody near = Body("near", 1, 0), far = Body("far", 0, 3);
		foreach (Rigidbody body in new[] { near, far })
		{
			ObjectPuller puller = body.gameObject.AddComponent<ObjectPuller>();
			puller.attractedTo = magnet;
			puller.strengthOfAttraction = 2;
		}
		Host.Frame();
		// With strength 2, the force is -2 at distance 1 and -6 at distance 3: strength times the
		// offset toward the magnet.
		Assert.Equal(-2 * Host.FrameSeconds, near.velocity.x, 5);
		Assert.Equal(-6 * Host.FrameSeconds, far.velocity.y, 5);
	}

	[Fact]
	public void ParticleHitsPushBodiesAndSkipTheRest()
	{
		GameObject bubbles = Obj("Bubbles");
		Add<Particle_colliders>(bubbles);
		Rigidbody ring = Body("Ring1", 0, 2);
		bubbles.SendMessage("OnParticleCollision", ring.gameObject);
		// The rock has no Rigidbody, so this message must pass without throwing.
		bubbles.SendMessage("OnParticleCollision", Obj("rock"));
		Assert.Equal(250 * Host.FrameSeconds, ring.velocity.y, 4);
		Assert.InRange(ring.velocity.x, -50 * Host.FrameSeconds, 50 * Host.FrameSeconds);

		Player player = Add<Player>(Obj("Player"));
		player.transform.position = new Vector3(0, -1, 0);
		ring.velocity = new Vector3();
		player.gameObject.SendMessage("OnParticleCollision", ring.gameObject);
		player.gameObject.SendMessage("OnParticleCollision", Obj("rock"));
		// Pushed through the Player at (0, -1) instead, the same ring gets 5 upward and nothing
		// sideways.
		Assert.Equal(5 * Host.FrameSeconds, ring.velocity.y, 4);
		Assert.Equal(0f, ring.velocity.x);
	}

	[Fact]
	public void SwipePushesSidewaysOncePerTouch()
	{
		Rigidbody body = Body("Ring", 0, 0);
		body.gameObject.AddComponent<SwipeMove>();
		Swipe(new Vector2(300, 400), new Vector2(150, 400), new Vector2(100, 400));
		// Two Moved frames in one touch still push only once, giving one force of -200.
		Assert.Equal(-200 * Host.FrameSeconds, body.velocity.x, 4);

		body.velocity = new Vector3();
		// A 50-pixel move does not push, and neither does a touch that starts at y 100; a
		// 150-pixel move does.
		Swipe(new Vector2(100, 400), new Vector2(150, 400));
		Swipe(new Vector2(100, 100), new Vector2(150, 400));
		Assert.Equal(0f, body.velocity.x);
		Swipe(new Vector2(100, 400), new Vector2(250, 400));
		Assert.Equal(200 * Host.FrameSeconds, body.velocity.x, 4);

		body.velocity = new Vector3();
		PressAndRun(KeyCode.RightArrow);
		Assert.Equal(200 * Host.FrameSeconds, body.velocity.x, 4);
		PressAndRun(KeyCode.LeftArrow);
		// LeftArrow after RightArrow adds -200 to the +200, which brings the x velocity back to 0.
		Assert.Equal(0f, body.velocity.x, 4);

		// A frame with no physics step (here: time frozen) still sees the touch begin.
		Time.timeScale = 0;
		Host.Touch(new Vector2(300, 400), TouchPhase.Began);
		Host.Frame();
		Time.timeScale = 1;
		Host.Touch(new Vector2(150, 400), TouchPhase.Moved);
		Host.Frame();
		Assert.Equal(-200 * Host.FrameSeconds, body.velocity.x, 4);
	}

	/// <summary>
	/// Sends Began, then one Moved frame per point, then Ended at the last point; moves must not be
	/// empty.
	/// </summary>
	static void Swipe(Vector2 from, params Vector2[] moves)
	{
		Host.Touch(from, TouchPhase.Began);
		Host.Frame();
		foreach (Vector2 to in moves)
		{
			Host.Touch(to, TouchPhase.Moved);
			Host.Frame();
		}
		Host.Touch(moves[moves.Length - 1], TouchPhase.Ended);
		Host.Frame();
	}

	[Fact]
	public void FishSwimsDownUntilACollisionTurnsIt()
	{
		move_fish fish = Obj("Fish").AddComponent<move_fish>();
		fish.speed = 2;
		Host.Run(0.5f);
		Assert.Equal(-1f, fish.transform.position.y, 4);
		Assert.Equal(0f, fish.transform.position.x);

		Vector3 before = fish.transform.position;
		fish.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj("Rock")));
		Host.Frame();
		Vector3 step = fish.transform.position - before;
		// The turned fish may head along either axis, so only the step length (speed 2 for one
		// frame) is checked.
		Assert.Equal(2 * Host.FrameSeconds, Mathf.Abs(step.x) + Mathf.Abs(step.y), 4);
	}

	[Fact]
	public void ArrowKeysTurnTheFishAnimation()
	{
		GameObject fish = Obj("Fish");
		Animator anim = fish.AddComponent<Animator>();
		anim.SetInteger("ideal", 1);
		fish.AddComponent<fish_movement>();
		PressAndRun(KeyCode.RightArrow);
		// The arrays read ideal, right, left: RightArrow sets left to 1, and LeftArrow sets right
		// to 1.
		Assert.Equal(new[] { 0, 0, 1 }, new[] { anim.GetInteger("ideal"), anim.GetInteger("right"), anim.GetInteger("left") });
		PressAndRun(KeyCode.LeftArrow);
		Assert.Equal(new[] { 0, 1, 0 }, new[] { anim.GetInteger("ideal"), anim.GetInteger("right"), anim.GetInteger("left") });
	}

	[Fact]
	public void DestroyMeRemovesItsObjectAfterItsSeconds()
	{
		DestroyMe popup = Obj("ScoreAdd(Clone)").AddComponent<DestroyMe>();
		popup.DestroyInSec = 1;
		// 0.96 s is short of DestroyInSec 1, and 0.06 s more passes it.
		Host.Run(0.96f);
		Assert.True(popup.gameObject);
		Host.Run(0.06f);
		Assert.False(popup.gameObject);
		Assert.Null(GameObject.Find("ScoreAdd(Clone)"));
	}
}
