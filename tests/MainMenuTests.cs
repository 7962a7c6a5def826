/*
 * Drives the main menu through scripted taps, waits and key presses, checking which scene each
 * button loads, the ad shown before quitting, and that both stored win counts are reset.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void EachPlayButtonLoadsItsScene()
	{
		Engine.Load("acc_mainMenuScene");
		Do("tap 1PlayGameButton");
		Assert.Equal("acc_mainGameScene", Engine.sceneName);
		Engine.Load("acc_mainMenuScene");
		Do("tap 2PlayGameButton");
		Assert.Equal("acc_mainGame_2Players", Engine.sceneName);
		Assert.Contains("sound: TouchSound", Output);
	}

	[Fact]
	public void ExitShowsTheAdThenQuitsTwoSecondsLater()
	{
		Engine.Load("acc_mainMenuScene");
		// At 1.9 seconds the ad is out but the engine has not quit; 0.2 more, 2.1 in all, passes
		// the two-second delay.
		Do("tap ExitGameButton", "wait 1.9");
		Assert.Contains("ad: ", Output);
		Assert.False(Engine.quit);
		Do("wait 0.2");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AVisitToTheMenuClearsBothWinCounts()
	{
		Engine.Load("acc_mainGame_2Players");
		PlayerPrefs.SetInt("Player1Wins", 2);
		PlayerPrefs.SetInt("Player2Wins", 1);
		Do("key Escape");
		Assert.Equal("acc_mainMenuScene", Engine.sceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("Player1Wins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Player2Wins"));
	}
}
