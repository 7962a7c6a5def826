/*
 * Runs the two-player scene from a fresh load and checks per-player scoring and timers, then the
 * win, lose and draw popups with the stored win counts. It also checks the post-game buttons,
 * which read store settings from prefs.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TwoPlayerTests : GameTest
{
	public TwoPlayerTests()
	{
		Engine.Load("acc_mainGame_2Players");
		Do("wait 0.5");
	}

	static MainGame_2Players Game => GameObject.Find("MainGame_2Players").GetComponent<MainGame_2Players>();

	[Fact]
	public void AJumpScoresItsStepsPlusTheStreakAndTheHigherScoreWins()
	{
		Do("wait 2");
		Assert.Equal("Timer\n30", Text("Timer1Text"));
		Do("tap P1OneJumpButton", "wait 1.2");
		Assert.Equal("Timer\n29", Text("Timer2Text"));
		Do("tap P1TwoJumpButton", "wait 0.2", "tap P1OneJumpButton", "wait 0.2");
		// The expected 7 is steps plus streak for each jump: 1 + 0, then 2 + 1, then 1 + 2.
		Assert.Equal(1 + 3 + 3, Game.player1Score);
		Do("move Fish1 0 -2.5", "wait 1.2", "tap P1OneJumpButton", "wait 0.2");
		// The water takes 3 off 7, and the next jump scores only 1, so the streak is back to zero.
		Assert.Equal(7 - 3 + 1, Game.player1Score);
		// Moving Fish2 to y 97.5 hides it and, by the later assert, costs the same 3 as the water.
		Do("tap P2TwoJumpButton", "wait 0.2", "move Fish2 0 97.5");
		Assert.False(GameObject.Find("Fish2").renderer.enabled);
		Do("wait 1.2", "tap P2OneJumpButton", "wait 0.2");
		Assert.Equal(2 - 3 + 1, Game.player2Score);
		// This wait ends 31.2 seconds after player 1's first jump, past the 30-second count, with
		// the score at 5 to 0.
		Do("wait 26.6");
		Assert.True(Active("Player1WinPopUp") && Active("Player2LoosePopUp"));
		Assert.False(Active("Player2WinPopUp") || Active("Player1LoosePopUp") || Active("DrawPopUp") || Active("PostGamePopUp"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player1Wins"));
		Do("wait 2");
		Assert.True(Active("PostGamePopUp"));
		// Both players score 1 in the replay, a draw, which leaves both win counts as they were.
		Do("tap PlayAgainButton", "wait 0.5", "tap P1OneJumpButton", "tap P2OneJumpButton", "wait 33");
		Assert.True(Active("DrawPopUp"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player1Wins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Player2Wins"));
	}

	[Fact]
	public void ThePostGameMenuOpensTheStoreLinksAndGoesOn()
	{
		Do("pref numberOfTimesNeededToPlayForRateGameToAppear 2", "tap P1OneJumpButton", "wait 33");
		Assert.False(Active("RateGameButton"));
		// With appstore set to nowhere, the second tap opens no link, so only one url line is
		// expected.
		Do("pref appstore google", "pref moreGamesPage_googlePlay more/google", "tap MoreGamesButton",
			"pref appstore nowhere", "tap MoreGamesButton");
		Assert.Single(Regex.Matches(Output, "url: more/google"));
		Do("tap RemoveAdsButton");
		Assert.Contains("refused", Output);
		Assert.True(Active("RemoveAdsButton"));
		// The purchase flag set here must hide the remove-ads button once the next game ends.
		PlayerPrefs.SetInt("playerMadeAPurchase", 1);
		Do("tap PlayAgainButton", "wait 0.1");
		Assert.Equal("P1 wins\n1", Text("Wins1Text"));
		Assert.Equal("P2 wins\n0", Text("Wins2Text"));
		Do("tap P2OneJumpButton", "wait 33");
		Assert.False(Active("RemoveAdsButton"));
		Do("pref appstore ios", "pref rateGameLink_ios rate/ios", "tap RateGameButton");
		Assert.Contains("url: rate/ios", Output);
		Do("key Escape");
		Assert.Equal("acc_mainMenuScene", Engine.sceneName);
	}
}
