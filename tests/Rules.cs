/*
 * Checks the value tables behind the jobs row by row: ball velocity by slider angle, city health
 * and fire spot by danger, asteroid speed by score, and spawned slot by roll.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tables the jobs rest on.</summary>
public class Rules : Play
{
	[Fact]
	public void BallVelocityFollowsItsBandAndStaysBelow95()
	{
		Game();
		var bands = new Dictionary<int, Vector3>
		{
			[180] = new Vector3(-15, 0, 0),
			[165] = new Vector3(-25, 11, 0),
			[140] = new Vector3(-17, 18, 0),
			[95] = new Vector3(0, 15, 0),
			[90] = new Vector3(0, 15, 0),
		};
		foreach (var band in bands)
		{
			Do("slider " + band.Key, "wait 0.2");
			Assert.Equal(band.Value, Velocity("BALL(Clone)"));
		}
	}

	[Fact]
	public void CityHealthFallsByTableAtItsResPoint()
	{
		Game();
		var health = new[] { 0.95f, 0.9f, 0.8f, 0.7f, 0.6f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f, 0.05f, 0f };
		for (int danger = 1; danger <= 12; danger++)
		{
			// Hit n is expected to give health[n - 1] and to put the newest fire clone at Res n;
			// the twelfth hit reaches 0.
			Hit(Drop(2), "City");
			Do("wait 0.1");
			Assert.Equal(health[danger - 1], CityCollide.health);
			Assert.Equal(Find("Res" + danger).transform.position, Engine.Objects.Last(o => o.name == "fire(Clone)").transform.position);
		}
	}

	[Fact]
	public void AsteroidSpeedRisesWithScoreOnly()
	{
		Game();
		// The last pair drops the score to 0 and expects the speed to stay at 10.
		foreach (var (score, speed) in new[] { (299, 3), (300, 5), (600, 6), (1200, 7), (4000, 8), (8000, 9), (16000, 10), (0, 10) })
		{
			GameControllerScript.score = score;
			Do("wait 0.1");
			Assert.Equal(speed, asteroid_movement.speed);
		}
	}

	[Fact]
	public void SpawnRollPicksTheSlot()
	{
		Game();
		var rolled = new HashSet<int>();
		// Stops once all 21 rolls, 0 to 20, have been seen; a seed whose roll repeats is skipped.
		for (int seed = 0; rolled.Count < 21; seed++)
		{
			// The stand-in's Range draws from System.Random(seed), so the roll is known beforehand.
			int roll = new System.Random(seed).Next(0, 21);
			if (!rolled.Add(roll))
				continue;
			int before = Engine.Objects.Count;
			UnityEngine.Random.InitState(seed);
			Find("Spawner").SendMessage("Spawn");
			string slot = roll switch
			{
				0 or 14 => null,
				1 => "shiled_0(Clone)",
				2 => "powerBurst_0(Clone)",
				3 => "powerMaxShot_0(Clone)",
				4 or 5 or 6 or 7 or 12 or 15 or 17 or 19 => "asteroid_material(Clone)",
				_ => "asteroid_01_no_moblur_0(Clone)",
			};
			// Skip(before) keeps only what this Spawn added, since the engine appends new objects;
			// rolls 0 and 14 add nothing.
			Assert.Equal(slot, Engine.Objects.Skip(before).SingleOrDefault()?.name);
		}
	}
}
