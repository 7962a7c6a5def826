using UnityEngine;

public class CoinBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider collision)
	{
		if(collision.transform.name == "Player")
		{
			if(GameObject.Find("Player").GetComponent ("PlayerMovement") ){
				GameObject.Find("Player").BroadcastMessage("CoinCollected");
			}
			// A missing key reads as zero, so either branch leaves the saved total one higher.
			if(PlayerPrefs.GetInt("Coins")  > 0){
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1);  // for later CS use
			}
			else {
				PlayerPrefs.SetInt("Coins",  1);
			}
			
			Destroy(gameObject);
		}
	}
	
	
}
