// Stands in for the ad service, which can't be had here: it only says that an ad would show.
using UnityEngine;

public class ChartboostPersistentObject : MonoBehaviour
{
	public void ShowChartboostAd()
	{
		Debug.Log("ad: an ad would show here");
	}

	public void ShowChartboostAd_invoked()
	{
		ShowChartboostAd();
	}
}
