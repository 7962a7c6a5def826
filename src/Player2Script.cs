/* Player for 2 players */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player2Script : MonoBehaviour {
	public int oneJumpForce;
	public int twoJumpForce;
	public bool grounded;
	public Sounds sounds; // playSound
	public bool player2Dead;

	public DestroyerScript destroyerScript;
	public bool oneJump;
	public bool twoJump;
	
	public GameObject score1Particle;
	public GameObject score2Particle;
	public GameObject minus4Particle;
	public Transform groundCheck;
	public float groundRadius = 0.2f;
	public LayerMask whatIsGround;
	
	public MainGame_2Players mainGameScript;
	/// <summary>
	/// Spawn point captured in Awake; Player2Dead returns the fish here on respawn.
	/// </summary>
	public Vector3 position;
	/// <summary>
	/// Streak bonus: it is added to each jump score, raised by one per scored jump and reset to 0
	/// on a hazard hit.
	/// </summary>
	public int scoreMultiplier;
	
	public virtual void Awake () {
	
		position = this.transform.position;
		mainGameScript = (MainGame_2Players) GameObject.Find("MainGame_2Players").GetComponent(typeof(MainGame_2Players));

		score1Particle = (GameObject) Resources.Load("Particles_Score1");
		score2Particle = (GameObject) Resources.Load("Particles_Score2");
		minus4Particle = (GameObject) Resources.Load("Particles_-4");
	}
	
	
	public virtual void  Start () {
	 sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

public virtual void  Update () {
	
	// The jump coroutines act only while this is true, so a jump cannot start in mid-air.
	grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);		
}

 /// <summary>
 /// Jumps, then after 0.1 s scores 1 plus the streak; with scoreMultiplier 2 it adds 3 and the
 /// streak becomes 3.
 /// </summary>
 public virtual IEnumerator Add1Force()  {
	if(!player2Dead)
	if(grounded)
	{

	Instantiate(score1Particle, this.transform.position, Quaternion.identity);
		this.rigidbody2D.AddForce(new Vector2(0,oneJumpForce));
		// Held true through the wait; Spanner2Script copies this flag each frame and spawns the
		// next piece from it.
		oneJump = true;
		yield return new WaitForSeconds(.1f);
		// A hazard hit inside the wait leaves the jump unscored and the streak at zero.
		if(!player2Dead)
		{
			mainGameScript.UpdatePlayer2Score(1 + scoreMultiplier);
			scoreMultiplier++;
		}
		oneJump = false;
	}

}

public virtual IEnumerator Add2Force()  {
if(!player2Dead)
	if(grounded)
	{
	Instantiate(score2Particle, this.transform.position, Quaternion.identity);
		this.rigidbody2D.AddForce(new Vector2(0,twoJumpForce));
		twoJump = true;
		yield return new WaitForSeconds(.1f);
		if(!player2Dead)
		{
			mainGameScript.UpdatePlayer2Score(2 + scoreMultiplier);
			scoreMultiplier++;
		}
		twoJump = false;
	}
}

public virtual void  OnTriggerEnter2D ( Collider2D coll  )  {
		if(coll.gameObject.name == "Fish2Destroyer")
		{

		// The coroutine runs to its first wait before this line, so player2Dead is already set
		// when 3 points are taken.
		StartCoroutine( Player2Dead() );
		mainGameScript.UpdatePlayer2Score(-3);
		scoreMultiplier = 0;
		}
}

public virtual IEnumerator Player2Dead ()  {
	Instantiate(minus4Particle, this.transform.position, Quaternion.identity);
		// Hidden and without a collider, the fish takes no further hits during the one-second
		// respawn delay.
		gameObject.renderer.enabled = false;
		gameObject.collider2D.enabled = false;
		player2Dead = true;
		// This 0.05 s pulse makes Spanner2Script spawn a piece even though no jump happened.
		oneJump = true;	
		yield return new WaitForSeconds(.05f);
		oneJump = false;
		yield return new WaitForSeconds(1);
		
		gameObject.renderer.enabled = true;
		gameObject.collider2D.enabled = true;
		sounds.PlaySpawnSound(); // playSound
		player2Dead = false;
		
		this.transform.position = position;
}
}
