/* SPanner for Player 1 */
using System;
using UnityEngine;
using System.Collections;

/* base   0 = First base  1= second base    
   SpawnBase   0 = Spawn first base  1= spawn second base   
 */

[Serializable]
public class Spanner1Script : MonoBehaviour
{
	public GameObject[] bases;
    /// <summary>
    /// True when the last spawn was the empty piece, bases[1]; Spawn never places two empty pieces
    /// in a row.
    /// </summary>
    private bool emptySpaceSpanned;
    /// <summary>
    /// Rolled each frame in the range 0 to 9, since Random.Range with ints excludes the upper
    /// bound.
    /// </summary>
    private int randomNo;
    /// <summary>
    /// Set for 0.1 s after a spawn, so a jump flag that stays true across frames does not spawn a
    /// piece every frame.
    /// </summary>
    public bool spanned;
    public float timer;
    public int noOfBasesSpanned;
    [NonSerialized]
	public static bool one_Jump;
	[NonSerialized]
	public static bool two_Jump;
	public Player1Script player1Script;
	public int noOfBirdsJumped;

	
	public Spanner1Script()
	{
	}

	public virtual void Awake()
	{
		player1Script = (Player1Script) GameObject.Find("Fish1").GetComponent(typeof(Player1Script));

	}
	
	public virtual void Update()
	{
	one_Jump = player1Script.oneJump;
	two_Jump = player1Script.twoJump;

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
	// Both calls use the same frame's roll, but the first spawn changes the state the second one
	// reads; the second piece lands at x = 21.
	Spawn(21,(int) transform.position.y,(int) transform.position.z);

}

public virtual void Spawn (int x, int y, int z) 
{
    // After an empty piece the next one is always a base. After a base, rolls 6 to 9 give an empty
    // piece, and rolls 0 to 5 give another base until six bases in a row force an empty one.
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
        noOfBasesSpanned = 0;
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
