/* Spanner for player2 */
using System;
using UnityEngine;
using System.Collections;

/* base   0 = First base  1= second base    
   SpawnBase   0 = Spawn first base  1= spawn second base   */

[Serializable]
public class Spanner2Script : MonoBehaviour
{
	public GameObject[] bases;
    /// <summary>
    /// Marks that the last piece placed was bases[1], the empty one; SapwnNoBase sets it and
    /// SapwnBase clears it.
    /// </summary>
    private bool emptySpaceSpanned;
    private int randomNo;
    public bool spanned;
    public float timer;
    /// <summary>
    /// Length of the current run of bases; SapwnNoBase resets it to 0.
    /// </summary>
    public int noOfBasesSpanned;
    [NonSerialized]
	public static bool one_Jump;
	[NonSerialized]
	public static bool two_Jump;
	public Player2Script player2Script;
	public int noOfBirdsJumped;

	
	public Spanner2Script()
	{
	}

	public virtual void Awake()
	{
		player2Script = (Player2Script) GameObject.Find("Fish2").GetComponent(typeof (Player2Script));

	}
	
	public virtual void Update()
	{
	// Copies Player2Script's jump flags each frame; a flag stays true about 0.1 s per jump, or
	// 0.05 s on death.
	one_Jump = player2Script.oneJump;
	two_Jump = player2Script.twoJump;

		timer += Time.deltaTime;
		
		randomNo = UnityEngine.Random.Range(0,10);
		if(one_Jump && !spanned) OneJump();
     	else if(two_Jump && !spanned) twoJump();

	}
	
	public virtual void OneJump()
	{
	Spawn((int)transform.position.x,(int) transform.position.y,(int) transform.position.z);
}

	public virtual void twoJump()
	{
	Spawn((int)transform.position.x,(int) transform.position.y,(int) transform.position.z);
	// The second piece goes at x = 21; with a roll of 7 after an empty piece, the first call
	// places a base and the second an empty piece.
	Spawn(21,(int) transform.position.y,(int) transform.position.z);

}

public virtual void Spawn (int x, int y, int z) 
{
     // A roll of 0 to 5 after a base places another base unless six are already in a row; the
     // empty piece is never repeated.
     if (randomNo <= 5 && emptySpaceSpanned && noOfBasesSpanned <= 6) SapwnBase(x, y, z);
    else if (randomNo > 5 && !emptySpaceSpanned) SapwnNoBase(x, y, z);
    else if (noOfBasesSpanned >= 6 && !emptySpaceSpanned) SapwnNoBase(x, y, z);
    else SapwnBase(x, y, z);
}

public virtual void SapwnBase(int x, int y, int z )
{
	Instantiate(bases[0], new Vector3(x,y,z), Quaternion.identity);
	noOfBasesSpanned++;
	StartCoroutine(Spanned());
	emptySpaceSpanned = false; 
}
public virtual void SapwnNoBase (int x, int y, int z)
{
	Instantiate(bases[1], new Vector3(x,y,z), Quaternion.identity);
	noOfBasesSpanned =0;
	StartCoroutine(Spanned());
	emptySpaceSpanned = true;
    
}

public virtual IEnumerator Spanned()
{
    spanned = true;
    yield return new WaitForSeconds(0.1f);
    spanned = false;
}

	public virtual void Main()
	{
	}
}
