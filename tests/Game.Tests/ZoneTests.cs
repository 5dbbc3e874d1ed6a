/*
 * Checks the trigger scripts that keep ring state in PlayerPrefs. Ring makes a named 1x1 collider
 * at the origin. Each test sends OnTriggerEnter and OnTriggerExit to a zone directly, with no
 * physics. It then reads the Complete_, _inside, Ring and Score keys, the score markers and the
 * spawned score clones.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The other ring zones.</summary>
public class ZoneTests : Scene
{
	static Collider Ring(string name)
	{
		return Button(name, 0, 0).GetComponent<Collider>();
	}

	[Theory]
	[InlineData(typeof(Level_completion8_1), "Ring1_box_collider2", "Complete_2", 100)]
	[InlineData(typeof(Level_completion8_2), "Ring1_box_collider4", "Complete_4", 200)]
	[InlineData(typeof(Level_completion9_1_t), "Ring1_box_collider1", "Complete_1", 100)]
	[InlineData(typeof(Level_completion9_1_b), "Ring1_box_collider6", "Complete_6", 100)]
	[InlineData(typeof(Level_completion10_b), "Ring1_box_collider3", "Complete_3", 100)]
	[InlineData(typeof(Level_completion10_m), "Ring1_box_collider5", "Complete_5", 100)]
	[InlineData(typeof(Level_completion10_t), "Ring1_box_collider9", "Complete_9", 100)]
	public void NumberedZoneFlagsAtOnceAndScoresASecondLater(Type type, string ring, string key, int points)
	{
		MonoBehaviour zone = Add(type, Obj("zone"));
		// Score is set to 50 before the first frame, so each change below reads against a known
		// base.
		PlayerPrefs.SetInt("Score", 50);
		Host.Frame();
		// The marker pair is picked by points: 100, or 200 for Level_completion8_2.
		GameObject plus = Field<GameObject>(zone, "score_pluse_" + points), minus = Field<GameObject>(zone, "score_minus_" + points);
		Assert.False(plus.activeSelf);
		Collider collider = Ring(ring);

		// A collider numbered 0 enters first, then the zone's own ring, and the key reads 1 at
		// once with the plus marker shown.
		zone.gameObject.SendMessage("OnTriggerEnter", Ring("Ring1_box_collider0"));
		zone.gameObject.SendMessage("OnTriggerEnter", collider);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.True(plus.activeSelf);
		// The points land between 0.9 s and 1.1 s later: 50 becomes 50 + points, and the plus
		// marker hides.
		Host.Run(0.9f);
		Assert.Equal(50, PlayerPrefs.GetInt("Score"));
		Host.Run(0.2f);
		Assert.Equal(50 + points, PlayerPrefs.GetInt("Score"));
		Assert.False(plus.activeSelf);

		// Exit clears the key and shows the minus marker. Within 1.1 s the points are taken back,
		// for example 150 to 50 in a 100 row, and the marker hides.
		zone.gameObject.SendMessage("OnTriggerExit", collider);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.True(minus.activeSelf);
		Host.Run(1.1f);
		Assert.Equal(50, PlayerPrefs.GetInt("Score"));
		Assert.False(minus.activeSelf);
	}

	[Theory]
	[InlineData(typeof(Level_completionGreen), "3,4", "1,2,5")]
	[InlineData(typeof(Level_completionRed), "1,2", "3,4,5")]
	[InlineData(typeof(Level_completionYellow), "5", "1,2,3,4")]
	public void ColourZoneCompletesItsRingsAndMarksTheOthersInside(Type type, string completes, string inside)
	{
		MonoBehaviour zone = Add(type, Obj("zone"));
		Host.Frame();
		// All five rings enter the zone. For each ring the zone sets either Complete_ or _inside,
		// never both.
		for (int i = 1; i <= 5; i++)
			zone.gameObject.SendMessage("OnTriggerEnter", Ring("Ring" + i));
		foreach (string n in completes.Split(','))
		{
			Assert.Equal(1, PlayerPrefs.GetInt("Complete_" + n));
			Assert.Equal(0, PlayerPrefs.GetInt("Ring" + n + "_inside"));
		}
		foreach (string n in inside.Split(','))
		{
			Assert.Equal(0, PlayerPrefs.GetInt("Complete_" + n));
			Assert.Equal(1, PlayerPrefs.GetInt("Ring" + n + "_inside"));
		}
		// Entry spawns a ScoreAdd clone, and no ScoreSubstrack clone exists until rings leave.
		Assert.NotNull(GameObject.Find("ScoreAdd(Clone)"));
		Assert.Null(GameObject.Find("ScoreSubstrack(Clone)"));

		for (int i = 1; i <= 5; i++)
			zone.gameObject.SendMessage("OnTriggerExit", GameObject.Find("Ring" + i).GetComponent<Collider>());
		for (int i = 1; i <= 5; i++)
			Assert.Equal(0, PlayerPrefs.GetInt("Complete_" + i) + PlayerPrefs.GetInt("Ring" + i + "_inside"));
		Assert.NotNull(GameObject.Find("ScoreSubstrack(Clone)"));
	}

	[Fact]
	public void SolidBarFlagsRingsWhileTheyTouchIt()
	{
		solid_bar bar = Add<solid_bar>(Obj("bar"));
		// The collider named ring3 sets Ring3 to 1, while the one named Ring4 leaves Ring4 at 0.
		bar.gameObject.SendMessage("OnTriggerEnter", Ring("ring3"));
		bar.gameObject.SendMessage("OnTriggerEnter", Ring("Ring4"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ring3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ring4"));
		bar.gameObject.SendMessage("OnTriggerExit", GameObject.Find("ring3").GetComponent<Collider>());
		Assert.Equal(0, PlayerPrefs.GetInt("Ring3"));
	}

	[Fact]
	public void CollisionDetectionDestroysWhatEntersAndWrongPinChangesNothing()
	{
		GameObject zone = Obj("zone");
		Add<collision_detection>(zone);
		Collider ring = Ring("Ring1");
		zone.SendMessage("OnTriggerEnter", ring);
		// The ring survives the message and is gone after a frame, as Destroy takes effect at the
		// end of the frame.
		Assert.True(ring.gameObject);
		Host.Frame();
		Assert.False(ring.gameObject);

		GameObject pin = Obj("pin");
		Add<WrongPin1>(pin);
		Collider other = Ring("Ring5");
		pin.SendMessage("OnTriggerEnter", other);
		pin.SendMessage("OnTriggerExit", other);
		Host.Frame();
		Assert.True(other.gameObject);
		// A sum of zero shows WrongPin1 set none of the three keys for Ring5.
		Assert.Equal(0, PlayerPrefs.GetInt("Complete_5") + PlayerPrefs.GetInt("Ring5_inside") + PlayerPrefs.GetInt("Score"));
	}
}
