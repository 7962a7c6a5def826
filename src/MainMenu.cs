/*
 * Main menu screen: a tap is raycast through the main camera and matched by collider name to start
 * the one- or two-player scene, quit, or request a purchase restore. Loading the menu zeroes both
 * two-player win tallies, so the counts shown in a two-player round only cover rounds played since
 * the last menu visit.
 */
using System;

[Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject exitGameButton;

	public Sounds sounds;

	public UnityEngine.GameObject restorePurchasesButton;

	public virtual void Awake()
	{
		UnityEngine.Time.timeScale = 1f;
		UnityEngine.PlayerPrefs.SetInt("Player1Wins", 0);
		UnityEngine.PlayerPrefs.SetInt("Player2Wins", 0);
		sounds = (Sounds)UnityEngine.GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		UnityEngine.PlayerPrefs.SetInt("Player1Wins", 0);
		UnityEngine.PlayerPrefs.SetInt("Player2Wins", 0);
		// The restore button starts hidden, so its branch in Update only fires once the button is
		// active again.
		restorePurchasesButton.SetActiveRecursively(false);
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.RaycastHit2D intersection = UnityEngine.Physics2D.GetRayIntersection(ray, float.PositiveInfinity);
			if (intersection.collider != null && intersection.collider.transform.name == "1PlayGameButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainGameScene");
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "2PlayGameButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.Application.LoadLevel("acc_mainGame_2Players");
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "ExitGameButton")
			{
				sounds.PlayTouchSound();
				DoExitGame();
			}
			else if (intersection.collider != null && intersection.collider.transform.name == "RestorePurchasesButton")
			{
				sounds.PlayTouchSound();
				UnityEngine.GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
			}
		}
	}

	/// <summary>
	/// Sends the ad request first, then quits through Invoke 2 seconds later, leaving time between
	/// the request and the application closing.
	/// </summary>
	public virtual void DoExitGame()
	{
		UnityEngine.Debug.Log("exit game tapped");
		UnityEngine.GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");
		Invoke("ExitGameNow", 2f);
	}

	public virtual void ExitGameNow()
	{
		UnityEngine.Application.Quit();
	}
}
