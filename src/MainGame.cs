/*
 * Keeps the one-player round's score and countdown, and ends the round when time runs out. Awake
 * resets timeScale, hides the post-game popup and finds Sounds by name, and Start writes both
 * texts. The first UpdateScoreInGame starts UpdateTime once a second, which counts givenTimeInGame
 * down; Update then hides the jump buttons and shows the popup. Taps on the popup's buttons, or
 * Escape, ask for another scene.
 */
using System;

/// <summary>
/// Runs the one-player round: the score, the countdown that starts with the first jump, and the
/// post-game popup.
/// </summary>
[Serializable]
public class MainGame : UnityEngine.MonoBehaviour
{
	public int score;

	public UnityEngine.TextMesh score3DText;

	public UnityEngine.TextMesh timer3DText;

	public UnityEngine.GameObject PostGamePopUp;

	public UnityEngine.GameObject oneJumpButton;

	public UnityEngine.GameObject twoJumpButton;

	private bool timerStarted;

	private bool gameOver;

	public int givenTimeInGame;

	public Sounds sounds;

	public MainGame()
	{
		// Round length in seconds, counted down by UpdateTime.
		givenTimeInGame = 30;
	}

	public virtual void Awake()
	{
		UnityEngine.Time.timeScale = 1f;
		PostGamePopUp.SetActive(false);
		sounds = (Sounds)UnityEngine.GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Start()
	{
		score3DText.text = "Score\n" + score.ToString();
		timer3DText.text = "Timer\n" + givenTimeInGame.ToString();
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.RaycastHit2D intersection = UnityEngine.Physics2D.GetRayIntersection(ray, float.PositiveInfinity);
			// Buttons are told apart only by object name, and only the first collider the ray hits
			// is checked.
			if (intersection.collider != null && intersection.collider.transform.name == "PlayAgainButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainGameScene");
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "MainMenuButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainMenuScene");
			}
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("acc_mainMenuScene");
		}
		// gameOver latches, so the end of the round runs once.
		if (givenTimeInGame <= 0 && !gameOver)
		{
			oneJumpButton.SetActive(false);
			twoJumpButton.SetActive(false);
			gameOver = true;
			PostGamePopUp.SetActive(true);
		}
	}

	/// <summary>
	/// The first score, that is the first jump, starts the countdown.
	/// </summary>
	public virtual void UpdateScoreInGame(int points)
	{
		if (!timerStarted)
		{
			timerStarted = true;
			InvokeRepeating("UpdateTime", 1f, 1f);
		}
		score += points;
		score3DText.text = "Score\n" + score.ToString();
	}

	public virtual void UpdateTime()
	{
		// From 30, thirty calls reach 0 and the next one cancels the repeat; the text then keeps
		// showing 0.
		if (givenTimeInGame > 0)
		{
			givenTimeInGame--;
		}
		else if (givenTimeInGame == 0)
		{
			CancelInvoke("UpdateTime");
		}
		timer3DText.text = "Timer\n" + givenTimeInGame.ToString();
	}
}
