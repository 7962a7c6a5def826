/*
 * Drives the single-player fish: a click raycast that hits the 1JumpButton or 2JumpButton object
 * starts a jump coroutine, but only when the fish is alive and grounded. Each jump pushes the body
 * up and holds oneJump or twoJump true for 0.1 s, which SpannerScript reads to spawn ground. It
 * then adds 1 or 2 points to MainGame. Touching the FishDestroyer object costs 3 points and runs
 * PlayerDead, which blocks jumps for about two seconds and then puts the fish back at its Awake
 * position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerScript : MonoBehaviour
{
	public int oneJumpForce;
	public int twoJumpForce;
	public bool grounded;
	public Sounds sounds; // playSound
	public bool playerDead;
	public DestroyerScript destroyerScript;
	public bool oneJump;
	public bool twoJump;
	
	public GameObject score1Particle;
	public GameObject score2Particle;
	public GameObject minus4Particle;
	public Transform groundCheck;
	public float groundRadius = 0.2f;
	public LayerMask whatIsGround;
	public Vector3 position;
	public MainGame mainGameScript;
	
	public virtual void Awake () {
	
		position = this.transform.position;
		mainGameScript = (MainGame) GameObject.Find("MainGame").GetComponent(typeof(MainGame));

		score1Particle = (GameObject) Resources.Load("Particles_Score1");
		score2Particle = (GameObject) Resources.Load("Particles_Score2");
		minus4Particle = (GameObject) Resources.Load("Particles_-4");
	}
	
	
	public virtual void  Start () {
	 sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}
	
	
	public virtual void  Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// GetRayIntersection hits 2D colliders along the camera ray, so the buttons need
			// Collider2D components to be clicked.
			RaycastHit2D coll = Physics2D.GetRayIntersection(ray,Mathf.Infinity);

			if (coll.collider != null)
			{
				if (coll.collider.transform.name == "1JumpButton")
				{
					if(!playerDead)
			if(grounded)
						// only if fish is grounded, add 1 force
					{StartCoroutine(Add1Force());}
				}
			}

			if (coll.collider != null) 
			{
				if (coll.collider.transform.name == "2JumpButton") 
					{
					if(!playerDead)
					if(grounded)
						// only if fish is grounded, add 2 force
					{StartCoroutine(Add2Force());}
					}
			}
		}


		// This is updated after the input check, so a click is judged against the grounded value
		// from the previous frame.
		grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);	
		
		
	}
	
	 /// <summary>
	 /// There is no grounded or dead check here; Update performs both before starting this
	 /// coroutine.
	 /// </summary>
	 public virtual IEnumerator Add1Force()  {
	
		Instantiate(score1Particle, this.transform.position, Quaternion.identity);
	this.rigidbody2D.AddForce(new Vector2(0,oneJumpForce));
		oneJump = true;
		yield return new WaitForSeconds(.1f);
	// One-step jump scores 1, with no streak bonus, unless the fish died inside the wait.
	if(!playerDead)
		mainGameScript.UpdateScoreInGame(1);
 		oneJump = false;
	}
	
	public virtual IEnumerator Add2Force()  {
		Instantiate(score2Particle, this.transform.position, Quaternion.identity);
		this.rigidbody2D.AddForce(new Vector2(0,twoJumpForce));
		
		twoJump = true;
	yield return new WaitForSeconds(.1f);
	// Two-step jump scores 2, unless the fish died inside the wait.
	if(!playerDead)
		mainGameScript.UpdateScoreInGame(2);
		twoJump = false;
	}
	
	 public virtual void  OnTriggerEnter2D ( Collider2D coll  )  {
		if(coll.gameObject.name == "FishDestroyer")
		{

			StartCoroutine( PlayerDead() );
			mainGameScript.UpdateScoreInGame(-3);
		}
	}
	
	 public virtual IEnumerator PlayerDead ()  {
	 
	Instantiate(minus4Particle, this.transform.position, Quaternion.identity);
	
		// The fish is not hidden here; playerDead alone blocks new jumps for the two-second wait.
		playerDead = true;
		// This 0.05 s pulse lets SpannerScript spawn one piece on death.
		oneJump = true;	
		yield return new WaitForSeconds(.05f);
		oneJump = false;
		yield return new WaitForSeconds(2);
		
		sounds.PlaySpawnSound(); // playSound
	
		playerDead = false;
		
		this.transform.position = position;
	}
}
