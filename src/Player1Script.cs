/*
 * Drives player 1's fish. Each frame it checks whether the fish touches ground. Jump messages from
 * MainGame_2Players push the fish up only while it is alive and grounded, then award 1 or 2 points
 * plus a growing streak after 0.1 seconds. Example: three one-jumps in a row score 1, 2 and 3, and
 * a two-jump after them scores 2 + 3 = 5. Touching Fish1Destroyer costs 3 points, resets the
 * streak, and keeps the fish dead for about 1.05 seconds before it respawns where it began.
 */
using System;

[Serializable]
public class Player1Script : UnityEngine.MonoBehaviour
{
	public int oneJumpForce;

	public int twoJumpForce;

	public bool grounded;

	public Sounds sounds;

	public bool player1Dead;

	public DestroyerScript destroyerScript;

	public bool oneJump;

	public bool twoJump;

	public UnityEngine.GameObject score1Particle;

	public UnityEngine.GameObject score2Particle;

	public UnityEngine.GameObject minus4Particle;

	public UnityEngine.Transform groundCheck;

	public float groundRadius;

	public UnityEngine.LayerMask whatIsGround;

	/// <summary>
	/// Spawn point taken in Awake; Player1Dead moves the fish back here.
	/// </summary>
	public UnityEngine.Vector3 position;

	public MainGame_2Players mainGameScript;

	/// <summary>
	/// Streak bonus added to each jump's points and raised by one after every scored jump; a hit
	/// resets it to 0.
	/// </summary>
	public int scoreMultiplier;

	public Player1Script()
	{
		groundRadius = 0.2f;
	}

	public virtual void Awake()
	{
		position = transform.position;
		mainGameScript = (MainGame_2Players)UnityEngine.GameObject.Find("MainGame_2Players").GetComponent(typeof(MainGame_2Players));
		score1Particle = (UnityEngine.GameObject)UnityEngine.Resources.Load("Particles_Score1");
		score2Particle = (UnityEngine.GameObject)UnityEngine.Resources.Load("Particles_Score2");
		minus4Particle = (UnityEngine.GameObject)UnityEngine.Resources.Load("Particles_-4");
	}

	public virtual void Start()
	{
		sounds = (Sounds)UnityEngine.GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Update()
	{
		// Recomputed each frame as a circle of groundRadius around groundCheck tested against the
		// whatIsGround layers; jumps are accepted only while this is true.
		grounded = UnityEngine.Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);
	}

	public virtual System.Collections.IEnumerator Add1Force()
	{
		// Both conditions are read once at the call, so a dead or airborne fish ignores the tap
		// with no particle, force or score.
		if (!player1Dead && grounded)
		{
			UnityEngine.Object.Instantiate(score1Particle, transform.position, UnityEngine.Quaternion.identity);
			rigidbody2D.AddForce(new UnityEngine.Vector2(0f, oneJumpForce));
			oneJump = true;
			yield return new UnityEngine.WaitForSeconds(0.1f);
			// The score and streak change only after the 0.1 s wait, and not at all if a hazard was
			// hit inside that window, so the reset streak stays at 0.
			if (!player1Dead)
			{
				mainGameScript.UpdatePlayer1Score(1 + scoreMultiplier);
				scoreMultiplier++;
			}
			oneJump = false;
		}
	}

	public virtual System.Collections.IEnumerator Add2Force()
	{
		if (!player1Dead && grounded)
		{
			UnityEngine.Object.Instantiate(score2Particle, transform.position, UnityEngine.Quaternion.identity);
			rigidbody2D.AddForce(new UnityEngine.Vector2(0f, twoJumpForce));
			twoJump = true;
			yield return new UnityEngine.WaitForSeconds(0.1f);
			if (!player1Dead)
			{
				mainGameScript.UpdatePlayer1Score(2 + scoreMultiplier);
				scoreMultiplier++;
			}
			twoJump = false;
		}
	}

	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
	{
		// Only an object named Fish1Destroyer counts as a hit. The coroutine runs up to its first
		// wait before the score changes, so the fish is already marked dead when the -3 is
		// applied.
		if (coll.gameObject.name == "Fish1Destroyer")
		{
			StartCoroutine(Player1Dead());
			mainGameScript.UpdatePlayer1Score(-3);
			scoreMultiplier = 0;
		}
	}

	/// <summary>
	/// Keeps the fish dead for about 1.05 seconds in all, ignoring jump taps during that time, then
	/// plays the spawn sound and puts the fish back at the saved position.
	/// </summary>
	public virtual System.Collections.IEnumerator Player1Dead()
	{
		UnityEngine.Object.Instantiate(minus4Particle, transform.position, UnityEngine.Quaternion.identity);
		player1Dead = true;
		oneJump = true;
		yield return new UnityEngine.WaitForSeconds(0.05f);
		oneJump = false;
		yield return new UnityEngine.WaitForSeconds(1f);
		sounds.PlaySpawnSound();
		player1Dead = false;
		transform.position = position;
	}
}
