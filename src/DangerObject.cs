/*
 * Destroys this object when a collider named "Bullet1(Clone)" or "Sword" enters its trigger, first
 * playing a death sound, spawning particle and points objects, and notifying "GeneralScripts".
 */
using UnityEngine;

public class DangerObject : MonoBehaviour {

	private Transform myTransform;
	public GameObject Particles_dangerObjectDie;
	public GameObject text_dangerObjectKillPoints;
	
	
	// Use this for initialization
	public void Start() {
		// Cached here for use in OnTriggerEnter.
		myTransform =  transform;
	}
	
	public void OnTriggerEnter(Collider collision) {
		// Only exact names match.
		if(collision.transform.name == "Bullet1(Clone)" || collision.transform.name == "Sword"  ){
			GameObject.Find("Sounds").BroadcastMessage("PlayDeadSound"); 

			Instantiate(Particles_dangerObjectDie, myTransform.position,Quaternion.identity);
			Instantiate(text_dangerObjectKillPoints, myTransform.position,myTransform.rotation);
			GameObject.Find("GeneralScripts").BroadcastMessage("PlayerKilledADangerObject");
			Destroy(gameObject);
		}
	}
}
