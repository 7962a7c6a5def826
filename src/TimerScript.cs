/* In multi player : Given time in Main game changed to immutable ie

// given time = c1ick time + 30 sec in singleplayer
// given time = given time + extra ie in multiplayer where given time is made up of click time + 20 sec 
// so given time(sp) != given time(mp)
*/

using System;
using UnityEngine;


[Serializable]
public class TimerScript : MonoBehaviour
{
	public MainGame mainGameScript;
	public GameObject particle_plusoneSec;
	
	public TimerScript()
	{
	}

	public virtual void Start()
	{
	particle_plusoneSec = (GameObject)Resources.Load("Particles_+1sec");		
		
		mainGameScript = (MainGame) GameObject.Find("MainGame").GetComponent(typeof (MainGame));
	}

	
	 public virtual void OnTriggerEnter2D(Collider2D other)
	{
		// Only the object named "Fish" collects it; the two-player fish have other names.
		if(other.gameObject.name == "Fish")
		{
			Instantiate(particle_plusoneSec,transform.position,Quaternion.identity);

			// Adds 1 second to the game time, as the "+1sec" particle shows.
			mainGameScript.givenTimeInGame = mainGameScript.givenTimeInGame + 1;
			// The pickup is destroyed so it can only be collected once.
			Destroy(gameObject);
		}
	}

	 public virtual void Main()
	{
	}
}
