/*
 * Runs a timed two-player round on one screen, where each player taps jump buttons seen through
 * their own camera and Player1Script reports points back through UpdatePlayer1Score. Awake resets
 * the popups and buttons, and Start draws the first texts and counts the play in PlayerPrefs. Once
 * timerStarted becomes true, UpdateTime ticks the clock down once a second. When the clock reaches
 * zero, Update locks the jump buttons and runs GameOver, which records the winner in PlayerPrefs
 * and shows the result popups. The links for rating and for more games are picked by a store name
 * kept in PlayerPrefs.
 */
using System;

[Serializable]
public class MainGame_2Players : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Running score for player 1, changed only through UpdatePlayer1Score and compared with
	/// player2Score in GameOver to pick the winner.
	/// </summary>
	public int player1Score;

	public int player2Score;

	public UnityEngine.Camera camera1;

	public UnityEngine.Camera camera2;

	public UnityEngine.TextMesh player1Score3DText;

	public UnityEngine.TextMesh player2Score3DText;

	public UnityEngine.TextMesh timer13DText;

	public UnityEngine.TextMesh timer23DText;

	public UnityEngine.TextMesh player1Wins3DText;

	public UnityEngine.TextMesh player2Wins3DText;

	public UnityEngine.GameObject PostGamePopUp;

	public UnityEngine.GameObject PreGamePopUp;

	public UnityEngine.GameObject player1winPopUp;

	public UnityEngine.GameObject player2winPopUp;

	public UnityEngine.GameObject player1loosePopUp;

	public UnityEngine.GameObject player2loosePopUp;

	public UnityEngine.GameObject drawPopUp;

	public UnityEngine.GameObject removeAdsButton;

	public UnityEngine.GameObject p1OneJumpButton;

	public UnityEngine.GameObject p1TwoJumpButton;

	public UnityEngine.GameObject p2OneJumpButton;

	public UnityEngine.GameObject p2TwoJumpButton;

	/// <summary>
	/// Update polls this as a one-shot trigger: it clears the flag and starts the countdown, so
	/// setting it true again later starts another repeating UpdateTime call.
	/// </summary>
	public bool timerStarted;

	/// <summary>
	/// Guards the game-over branch in Update so GameOver starts once, even though givenTimeInGame
	/// stays at zero on every later frame.
	/// </summary>
	private bool gameOver;

	/// <summary>
	/// Seconds left in the round; UpdateTime lowers it by one per tick and never below zero.
	/// </summary>
	public int givenTimeInGame;

	public UnityEngine.GameObject rateGameButton;

	public Sounds sounds;

	public MainGame_2Players()
	{
		// A value saved for this field in the Inspector replaces this default when Unity loads the
		// scene.
		givenTimeInGame = 30;
	}

	public virtual void Awake()
	{
		// Restores normal time scale so a slowed or paused scale from an earlier scene does not
		// carry into this round.
		UnityEngine.Time.timeScale = 1f;
		// A stored flag of 1 hides the remove-ads button; a missing key reads as 0 and leaves the
		// button as the scene has it.
		if (UnityEngine.PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
		{
			removeAdsButton.SetActive(false);
		}
		// Play-again reloads this scene, so this reset to pre-game state with all four jump
		// buttons shown and all result popups hidden runs again for every round.
		PreGamePopUp.SetActive(true);
		p1OneJumpButton.SetActive(true);
		p2OneJumpButton.SetActive(true);
		p1TwoJumpButton.SetActive(true);
		p2TwoJumpButton.SetActive(true);
		player1winPopUp.SetActive(false);
		player1loosePopUp.SetActive(false);
		player2winPopUp.SetActive(false);
		player2loosePopUp.SetActive(false);
		drawPopUp.SetActive(false);
		PostGamePopUp.SetActive(false);
		sounds = (Sounds)UnityEngine.GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Start()
	{
		timer13DText.text = "Timer\n" + givenTimeInGame.ToString();
		timer23DText.text = "Timer\n" + givenTimeInGame.ToString();
		player1Score3DText.text = "Score\n" + player1Score.ToString();
		player2Score3DText.text = "Score\n" + player2Score.ToString();
		// Win tallies live in PlayerPrefs, so they survive the scene reloads between rounds; the
		// main menu zeroes them.
		player1Wins3DText.text = "P1 wins\n" + UnityEngine.PlayerPrefs.GetInt("Player1Wins").ToString();
		player2Wins3DText.text = "P2 wins\n" + UnityEngine.PlayerPrefs.GetInt("Player2Wins").ToString();
		// Each load of this scene counts as one play; GameOver compares this count with a stored
		// threshold to decide whether the rate button shows.
		UnityEngine.PlayerPrefs.SetInt("numberOfTimesPlayed", UnityEngine.PlayerPrefs.GetInt("numberOfTimesPlayed") + 1);
		UnityEngine.Debug.Log("############ numberOfTimesPlayed = " + UnityEngine.PlayerPrefs.GetInt("numberOfTimesPlayed"));
	}

	public virtual void Update()
	{
		// One tap is cast through both cameras, because each player's half of the screen is seen
		// by its own camera. The else-if chain acts on at most one button per tap. Play-again is
		// matched through either camera, checking the first camera first, while every other button
		// is matched only on the camera named in its branch.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = camera1.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.Ray ray2 = camera2.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.RaycastHit2D intersection = UnityEngine.Physics2D.GetRayIntersection(ray, float.PositiveInfinity);
			UnityEngine.RaycastHit2D intersection2 = UnityEngine.Physics2D.GetRayIntersection(ray2, float.PositiveInfinity);
			if (intersection.collider != null && intersection.collider.transform.name == "PlayAgainButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainGame_2Players");
			}
			else if (intersection2.collider != null && intersection2.collider.transform.name == "PlayAgainButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainGame_2Players");
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "MoreGamesButton")
			{
				sounds.PlayTouchSound();
				OpenMoreGames();
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "MainMenuButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainMenuScene");
			}
			else if (intersection2.collider != null && intersection2.collider.transform.name == "RemoveAdsButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
			}
			else if (intersection2.collider != null && intersection2.collider.transform.name == "RateGameButton")
			{
				sounds.PlayTouchSound();
				ShowRateGameLink();
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "P1OneJumpButton")
			{
				// The jump is reached by message name, so renaming Add1Force or the Fish1 object
				// breaks this link without a compile error.
				UnityEngine.GameObject.Find("Fish1").BroadcastMessage("Add1Force");
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "P1TwoJumpButton")
			{
				UnityEngine.GameObject.Find("Fish1").BroadcastMessage("Add2Force");
			}
			else if (intersection2.collider != null && intersection2.collider.transform.name == "P2OneJumpButton")
			{
				UnityEngine.GameObject.Find("Fish2").BroadcastMessage("Add1Force");
			}
			else if (intersection2.collider != null && intersection2.collider.transform.name == "P2TwoJumpButton")
			{
				UnityEngine.GameObject.Find("Fish2").BroadcastMessage("Add2Force");
			}
		}
		// Escape, which Unity also reports for the Android back key, leaves for the main menu at
		// any time, even mid-round.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("acc_mainMenuScene");
		}
		// Clearing the flag first makes this fire once; UpdateTime first runs one second after
		// this frame and then every second.
		if (timerStarted)
		{
			timerStarted = false;
			InvokeRepeating("UpdateTime", 1f, 1f);
		}
		// Example: with 30 seconds, the 30th tick reaches 0. On the next frame the jump buttons
		// are disabled so no more jumps can score, and GameOver starts once.
		if (givenTimeInGame <= 0 && !gameOver)
		{
			p1OneJumpButton.SetActive(false);
			p2OneJumpButton.SetActive(false);
			p1TwoJumpButton.SetActive(false);
			p2TwoJumpButton.SetActive(false);
			gameOver = true;
			StartCoroutine(GameOver());
		}
	}

	/// <summary>
	/// Decides and records the result at once, then keeps the win, lose or draw popups up for 2
	/// seconds of scaled time before the post-game menu appears.
	/// </summary>
	public virtual System.Collections.IEnumerator GameOver()
	{
		ShowChartBoostAd();
		// Both counts read as 0 when their keys are missing, so with no threshold stored, the rate
		// button shows after every round.
		if (UnityEngine.PlayerPrefs.GetInt("numberOfTimesPlayed") >= UnityEngine.PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"))
		{
			rateGameButton.SetActive(true);
		}
		else
		{
			rateGameButton.SetActive(false);
		}
		// Only a strict win adds to a tally; a tie shows the draw popup and leaves both counts
		// unchanged. Example: 12 to 9 adds one to Player1Wins and shows player 1's win popup and
		// player 2's lose popup.
		if (player1Score > player2Score)
		{
			UnityEngine.PlayerPrefs.SetInt("Player1Wins", UnityEngine.PlayerPrefs.GetInt("Player1Wins") + 1);
			player1winPopUp.SetActive(true);
			player2loosePopUp.SetActive(true);
		}
		else if (player1Score < player2Score)
		{
			UnityEngine.PlayerPrefs.SetInt("Player2Wins", UnityEngine.PlayerPrefs.GetInt("Player2Wins") + 1);
			player2winPopUp.SetActive(true);
			player1loosePopUp.SetActive(true);
		}
		else if (player1Score == player2Score)
		{
			drawPopUp.SetActive(true);
		}
		yield return new UnityEngine.WaitForSeconds(2f);
		PostGamePopUp.SetActive(true);
	}

	/// <summary>
	/// Player1Script calls this with jump points or with -3 for a hit, so the score can go
	/// negative; the text is redrawn on each change.
	/// </summary>
	public virtual void UpdatePlayer1Score(int score)
	{
		player1Score += score;
		player1Score3DText.text = "Score\n" + player1Score.ToString();
	}

	public virtual void UpdatePlayer2Score(int score)
	{
		player2Score += score;
		player2Score3DText.text = "Score\n" + player2Score.ToString();
	}

	/// <summary>
	/// Example: at 1 a tick drops the value to 0, and the next tick finds 0 and cancels the repeat,
	/// so the timer text shows 0 on both ticks.
	/// </summary>
	public virtual void UpdateTime()
	{
		if (givenTimeInGame > 0)
		{
			givenTimeInGame--;
		}
		else if (givenTimeInGame == 0)
		{
			CancelInvoke("UpdateTime");
		}
		timer13DText.text = "Timer\n" + givenTimeInGame.ToString();
		timer23DText.text = "Timer\n" + givenTimeInGame.ToString();
	}

	/// <summary>
	/// The ad object is found by name and skipped when it is absent, so the round still ends
	/// normally without it.
	/// </summary>
	public virtual void ShowChartBoostAd()
	{
		if (UnityEngine.GameObject.Find("ChartboostPersistentObject") != null)
		{
			UnityEngine.GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd");
		}
	}

	/// <summary>
	/// Picks the rating link by the stored store name, and that link is itself read from
	/// PlayerPrefs; a store name that is not listed opens nothing.
	/// </summary>
	public virtual void ShowRateGameLink()
	{
		if (UnityEngine.PlayerPrefs.GetString("appstore") == "google")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_googlePlay"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "amazon")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_amazon"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "ios")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_ios"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "slideme")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_slideme"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "opera")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_opera"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "samsung")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_samsung"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "mobango")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("rateGameLink_mobango"));
		}
	}

	/// <summary>
	/// Uses the same store selection as ShowRateGameLink, reading the moreGamesPage_ keys instead.
	/// </summary>
	public virtual void OpenMoreGames()
	{
		if (UnityEngine.PlayerPrefs.GetString("appstore") == "google")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_googlePlay"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "amazon")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_amazon"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "ios")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_ios"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "slideme")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_slideme"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "opera")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_opera"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "samsung")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_samsung"));
		}
		else if (UnityEngine.PlayerPrefs.GetString("appstore") == "mobango")
		{
			UnityEngine.Application.OpenURL(UnityEngine.PlayerPrefs.GetString("moreGamesPage_mobango"));
		}
	}

	public virtual void Showleaderboards()
	{
	}
}
