/*
 * Runs the one-player scene and checks scoring, the countdown, the time pickup, the water penalty
 * and respawn, the end-of-game popup and the tile spawner, reading the MainGame component and the
 * on-screen texts. Each test starts from a fresh load and half a second of play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OnePlayerTests : GameTest
{
	public OnePlayerTests()
	{
		Engine.Load("acc_mainGameScene");
		Do("wait 0.5");
	}

	static MainGame Game => GameObject.Find("MainGame").GetComponent<MainGame>();

	[Fact]
	public void TheFirstJumpScoresAndStartsTheCountdown()
	{
		// Two seconds with no jump leave the timer at 30, so the countdown waits for the first
		// jump.
		Do("wait 2");
		Assert.Equal("Timer\n30", Text("TimerText"));
		Do("tap 1JumpButton", "wait 1.5");
		Assert.Equal("Score\n1", Text("ScoreText"));
		Assert.Equal("Timer\n29", Text("TimerText"));
		Assert.False(Active("ReadyPopUp"));
	}

	[Fact]
	public void ATwoStepJumpScoresTwo()
	{
		Do("tap 2JumpButton", "wait 0.5");
		Assert.Equal(2, Game.score);
		Assert.Contains("force: Fish (0, 450)", Output);
	}

	[Fact]
	public void ThePickupAddsOneSecondOnce()
	{
		Do("tap 1JumpButton", "wait 0.5");
		Assert.Equal(30, Game.givenTimeInGame);
		// Entering the pickup at x 3, leaving it and entering again must add only the first
		// second.
		Do("move Fish 3 0", "wait 0.1", "move Fish 0 0", "move Fish 3 0");
		Assert.Equal(31, Game.givenTimeInGame);
		Assert.False(Active("TimePickup"));
	}

	[Fact]
	public void TheWaterCostsThreeAndTheFishComesBackToItsStart()
	{
		Do("move Fish 0 -2.5");
		Assert.Equal(-3, Game.score);
		Do("wait 2.1");
		Assert.Equal(0f, GameObject.Find("Fish").transform.position.y);
		Assert.Contains("sound: SpawnSound", Output);
	}

	[Fact]
	public void ATapInTheAirOrWhileDeadDoesNothing()
	{
		// At y 3 the fish is in the air, and after the water it is dead, so neither tap may push
		// it.
		Do("move Fish 0 3", "wait 0.1", "tap 1JumpButton", "wait 0.5");
		Assert.Equal(0, Game.score);
		Do("move Fish 0 0", "wait 0.1", "move Fish 0 -2.5", "move Fish 0 0", "wait 0.1", "tap 2JumpButton", "wait 0.5");
		Assert.Equal(-3, Game.score);
		Assert.DoesNotContain("force:", Output);
	}

	[Fact]
	public void AtZeroTheJumpButtonsGoOffAndThePostGamePopupShows()
	{
		Do("tap 1JumpButton", "wait 31");
		Assert.Equal("Timer\n0", Text("TimerText"));
		Assert.False(Active("1JumpButton") || Active("2JumpButton"));
		Assert.True(Active("PostGamePopUp"));
		Do("tap PlayAgainButton", "wait 0.1");
		Assert.Equal("Timer\n30", Text("TimerText"));
		Assert.True(Active("1JumpButton"));
		Do("key Escape");
		Assert.Equal("acc_mainMenuScene", Engine.sceneName);
	}

	[Fact]
	public void TheSpawnerNeverLaysTwoGapsInARowNorMoreThanSixBases()
	{
		// Twenty one-step and twenty two-step jumps make 20 + 40 = 60 steps, which the test
		// expects as 60 tile clones. Particle clones are left out, and '-' marks a gap while 'B'
		// marks a base.
		for (int i = 0; i < 40; i++)
			Do(i % 2 == 0 ? "tap 1JumpButton" : "tap 2JumpButton", "wait 0.2");
		var tiles = string.Concat(Engine.objects.Where(o => o.name.EndsWith("(Clone)") && !o.name.StartsWith("Particles")).Select(o => o.name == "NoBase(Clone)" ? "-" : "B"));
		Assert.Equal(60, tiles.Length);
		Assert.DoesNotContain("--", tiles);
		Assert.DoesNotContain("BBBBBBB", tiles);
	}
}
