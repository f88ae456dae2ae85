/*
 * Plays the game through Host.Do commands and Engine.Contact calls, then checks what the scripts
 * leave behind: texts, counts of clones by name, positions, velocities and the statics the scripts
 * share. Each test starts from the state the Play constructor sets. A level requested through
 * Application.LoadLevel during a frame loads at the end of that frame. After Game(), the game
 * scene's Start has therefore run but no Update yet, which is why most tests wait 0.1 once more
 * before checking.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/jobs.md, in its order.</summary>
public class Jobs : Play
{
	[Fact]
	public void MainMenuShowsScoresPlaysAndQuits()
	{
		// Set before the menu is built so its labels can show 42 and 9.
		PlayerPrefs.SetInt("highscore", 42);
		PlayerPrefs.SetInt("justAscore", 9);
		Host.Start();
		Do("wait 0.1");
		Assert.Equal("HighScore: 42", Text("HighScore"));
		Assert.Equal("Your Score: 9", Text("LastScore"));
		Game();
		Assert.Equal("game", Application.loadedLevelName);
		// Reloads mainMenu so a Menu object is live again to take the Exit click.
		Host.Start();
		Assert.False(Host.Do("click Menu Exit"));
		Assert.EndsWith("quit\n", output.ToString());
	}

	[Fact]
	public void SliderAimsCannonsAndBalls()
	{
		Game();
		Do("slider 120", "wait 0.2");
		Assert.Equal(120, Find("canon_def").transform.rotation.eulerAngles.z);
		Assert.Equal(120, Find("canon").transform.rotation.eulerAngles.z);
		// Two frames after the slider moves to 120, the first ball clone is expected to carry (-9,
		// 15, 0).
		Assert.Equal(new Vector3(-9, 15, 0), Velocity("BALL(Clone)"));
	}

	[Fact]
	public void FirePutsOneBallAtCanonSpawn()
	{
		Game();
		Do("click GameController fire");
		var ball = Find("BALL(Clone)");
		Assert.Equal(1, Count("BALL(Clone)"));
		Assert.Equal(Find("CanonSpawn").transform.position, ball.transform.position);
		Assert.Contains("sound cannon", output.ToString());
		Do("wait 0.1");
		// At the starting rotation of 150 set by Play, one frame is expected to give the fired
		// ball (-21, 15, 0).
		Assert.Equal(new Vector3(-21, 15, 0), ball.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void AutoFirePutsThreeBallsAFrameWhileRunning()
	{
		Game();
		Do("wait 0.1");
		var spots = new[] { "AutoSpawn", "AutoSpawn1", "AutoSpawn2" }.Select(s => Find(s).transform.position);
		Assert.Equal(spots, Engine.Objects.Where(o => o.name == "BALL(Clone)").Select(o => o.transform.position));
		Do("click GameController Pause", "wait 0.5");
		// Five paused frames are expected to add no balls and remove none of the three.
		Assert.Equal(3, Count("BALL(Clone)"));
	}

	[Fact]
	public void HitsScoreAndExplode()
	{
		Game();
		Do("wait 0.1");
		// Read first, since the expected point total after the two hits is this value plus 2.
		int bonus = CanonballScript2.bonus;
		var rock = Drop(2);
		Engine.Contact(Find("BALL(Clone)"), rock);
		// An asteroid_material hit is worth 7, and the asteroid_01 hit below adds 5 more, making
		// 12.
		Assert.Equal(7, GameControllerScript.score);
		Assert.True(Gone(rock));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("explosion(Clone)"), Count("explosion1(Clone)"), Count("explosion2(Clone)") });
		Engine.Contact(Find("BALL(Clone)"), Drop(4));
		Assert.Equal(12, GameControllerScript.score);
		Assert.Equal(bonus + 2, GameControllerScript.point);
		Do("wait 2.1");
		Assert.Equal(0, Count("explosion(Clone)") + Count("explosion1(Clone)") + Count("explosion2(Clone)"));
		Assert.Equal("Score : 12", Text("Score"));
		rock = Drop(2);
		// A hit on the canon is expected to score like a ball hit: 12 + 7 = 19.
		Hit(rock, "canon");
		Assert.Equal(19, GameControllerScript.score);
		Assert.True(Gone(rock));
	}

	[Fact]
	public void PickupsTakenByABall()
	{
		Game();
		Do("wait 0.1");
		Engine.Contact(Find("BALL(Clone)"), Drop(0));
		Assert.Equal(new[] { 1, 1 }, new[] { Count("glow(Clone)"), Count("shield_0(Clone)") });
		Do("wait 2.1");
		Assert.Equal(0, Count("glow(Clone)") + Count("shield_0(Clone)"));
		Engine.Contact(Find("BALL(Clone)"), Drop(1));
		Assert.Equal(60, GameControllerScript.BurstTimer);
		Assert.Equal(1, Count("burstGlow(Clone)"));
		Drop(2);
		Drop(4);
		// Counted after the two drops above, so the max-shot pickup is expected to remove one
		// ball, one asteroid of each kind and itself.
		int balls = Count("BALL(Clone)"), rocks = Count("asteroid_material(Clone)"), rocks01 = Count("asteroid_01_no_moblur_0(Clone)");
		Engine.Contact(Find("BALL(Clone)"), Drop(3));
		Assert.Equal(new[] { balls - 1, rocks - 1, rocks01 - 1, 0 },
			new[] { Count("BALL(Clone)"), Count("asteroid_material(Clone)"), Count("asteroid_01_no_moblur_0(Clone)"), Count("powerMaxShot_0(Clone)") });
		var shield = Drop(0);
		Hit(shield, "canon");
		Assert.True(Gone(shield));
		Assert.Equal(0, Count("glow(Clone)"));
	}

	[Fact]
	public void LaserBurstChargesFiresAndGoes()
	{
		Game();
		Do("wait 6");
		// Sixty frames are expected to charge the image to about 0.1, checked to two decimal
		// places.
		Assert.Equal(0.1, Find("Image").GetComponent<Image>().fillAmount, 2);
		// Just under 60 the burst must not fire; at exactly 60 it fires and resets the timer to 0.
		GameControllerScript.BurstTimer = 59.9f;
		Do("click GameController BurstMode");
		Assert.Equal(0, Count("Laser(Clone)"));
		GameControllerScript.BurstTimer = 60;
		Do("click GameController BurstMode");
		Assert.Equal(1, Count("Laser(Clone)"));
		Assert.Contains("sound laser", output.ToString());
		Assert.Equal(0, GameControllerScript.BurstTimer);
		Do("wait 0.1");
		var line = Find("Laser(Clone)").GetComponent<LineRenderer>();
		Assert.Equal(Find("CanonSpawn").transform.position, line.GetPosition(0));
		Assert.Equal(Find("LaserEnd").transform.position, line.GetPosition(1));
		Do("wait 3.1");
		Assert.Equal(0, Count("Laser(Clone)"));
	}

	[Fact]
	public void SpawnerDropsDriftingAsteroidsAndKeepsRollingWhilePaused()
	{
		Game();
		Do("wait 10");
		var names = Find("Spawner").GetComponent<spawnscript>().gameObject.Select(p => p.name + "(Clone)");
		var clones = Engine.Objects.Where(o => names.Contains(o.name)).ToList();
		Assert.NotEmpty(clones);
		Assert.All(clones, c => Assert.Equal(Find("Spawner").transform.position, c.transform.position));
		// Play sets asteroid_movement.speed to 3, so each clone drifts down at 3, to the left or
		// to the right.
		Assert.All(clones, c => Assert.Contains(c.GetComponent<Rigidbody>().velocity, new[] { new Vector3(3, -3, 0), new Vector3(-3, -3, 0) }));
		Do("click GameController Pause", "wait 5");
		Assert.All(clones, c => Assert.True(c.GetComponent<Rigidbody>().isKinematic));
		Do("click GameController Play", "wait 5");
		Assert.True(Engine.Objects.Count(o => names.Contains(o.name)) > clones.Count);
	}

	[Fact]
	public void AsteroidsOnTheCityEndTheGame()
	{
		Game();
		var rock = Drop(2);
		Hit(rock, "City");
		Assert.Contains("sound impact", output.ToString());
		Assert.True(Gone(rock));
		Do("wait 0.2");
		Assert.Equal(0.95f, Find("HEALTHBAR").GetComponent<Image>().fillAmount);
		Assert.Equal(1, Count("fire(Clone)"));
		// A shield landing on the city is expected to leave danger at 1 and start no second fire.
		Hit(Drop(0), "City");
		Do("wait 0.1");
		Assert.Equal(1, GameControllerScript.danger);
		Assert.Equal(1, Count("fire(Clone)"));
		// The next asteroid makes danger 12, the health-0 row in Rules, so the game is expected to
		// end and store 33 as the last score.
		GameControllerScript.danger = 11;
		GameControllerScript.score = 33;
		Hit(Drop(4), "City");
		Do("wait 0.2");
		Assert.Equal("sceneGameOver", Application.loadedLevelName);
		Assert.Equal(33, PlayerPrefs.GetInt("justAscore", 0));
	}

	[Fact]
	public void PlaneMovesAndShotsOnItCostPoints()
	{
		Game();
		GameControllerScript.score = 5;
		Do("wait 0.1");
		Assert.Equal(new Vector3(-2, 0, 0), Velocity("Plane"));
		Do("hit BALL(Clone) Plane");
		// A ball hit on the plane costs 10, taking the score from 5 to -5, and the laser hit below
		// costs 10 more.
		Assert.Equal(-5, GameControllerScript.score);
		GameControllerScript.BurstTimer = 60;
		Do("click GameController BurstMode", "hit Laser(Clone) Plane");
		Assert.Equal(-15, GameControllerScript.score);
	}

	[Fact]
	public void PausePlayAndMenuThenTheNextGameRuns()
	{
		PlayerPrefs.SetInt("highscore", 50);
		Game();
		GameControllerScript.score = 20;
		Do("click GameController Pause", "wait 0.1");
		Assert.False(State.running);
		Assert.Equal(new Vector3(1, 1, 1), Find("PausePanel").transform.localScale);
		Assert.Equal("Your Score :20", Text("YourScore"));
		Assert.Equal("Score to Beat: 50", Text("ScoreToBeat"));
		Do("click GameController Play");
		Assert.Equal(new Vector3(0, 0, 0), Find("PausePanel").transform.localScale);
		// Menu is sent to the pause panel while paused, and the next game is expected to start
		// from a score of 0.
		Do("click GameController Pause", "click PausePanel Menu", "wait 0.1");
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Equal(0, GameControllerScript.score);
		Game();
		Do("wait 0.1");
		Assert.Equal("Score : 0", Text("Score"));
	}

	[Fact]
	public void HighScoreIsKeptOnlyWhenHigher()
	{
		Game();
		GameControllerScript.score = 30;
		Do("wait 0.1");
		GameControllerScript.score = 10;
		Do("wait 0.1");
		Assert.Equal(30, PlayerPrefs.GetInt("highscore", 0));
	}

	[Fact]
	public void GameOverSceneShowsTheLastScoreAndLeaves()
	{
		PlayerPrefs.SetInt("justAscore", 17);
		Engine.Load("sceneGameOver");
		Do("wait 0.1");
		Assert.Equal("Your Score: 17", Text("YourScore"));
		// The fourth word of the click is passed to NextScene as the scene name.
		Do("click GameOver NextScene game", "wait 0.1");
		Assert.Equal("game", Application.loadedLevelName);
		Engine.Load("sceneGameOver");
		Do("click GameOver NextScene mainMenu", "wait 0.1");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BoundaryRemovesShotsAsteroidsAndPickups()
	{
		Game();
		Do("wait 0.1");
		GameControllerScript.BurstTimer = 60;
		Do("click GameController BurstMode");
		foreach (var obj in new[] { Find("BALL(Clone)"), Find("Laser(Clone)"), Drop(0), Drop(1), Drop(2), Drop(3), Drop(4) })
		{
			Hit(obj, "Boundary");
			Assert.True(Gone(obj), obj.name);
		}
	}

	[Fact]
	public void BackgroundScrollsWithTime()
	{
		Game();
		Do("wait 1");
		// Time.time keeps growing across tests because neither Play nor Engine.Load resets it, so
		// the offset is checked against its current value rather than 1.
		Assert.Equal(Time.time * 0.5f, Find("Background").GetComponent<Renderer>().material.mainTextureOffset.x);
	}
}
