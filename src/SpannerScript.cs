/*
 * Spawns ground pieces for the single-player fish. Each frame it copies PlayerScript's jump flags,
 * and when one is set and no spawn lock is active it places pieces. A one-step jump gives one
 * piece at this object's position; a two-step jump adds a second piece at a fixed point. Spawn
 * keeps runs of bases to at most six and never puts two empty pieces together, and SapwnBase picks
 * between two base prefabs.
 */
using System;
using UnityEngine;
using System.Collections;

/* b  0= 4points 1=6points 2-= 0points   
  SpawnBase   0 = Spawn 4 point 1=spawn 6pointer   */

[Serializable]
public class SpannerScript : MonoBehaviour
{
	public GameObject[] bases;
    private bool emptySpaceSpanned;
    private int randomNo;
    public bool spanned;
    public float timer;
    public PlayerScript playerScript;
    public int noOfBasesSpanned;
    [NonSerialized]
	public static bool one_Jump;
	[NonSerialized]
	public static bool two_Jump;
	public int noOfBirdsJumped;
	
	
	public SpannerScript()
	{
	}
	public virtual void Awake()
	{
		playerScript = (PlayerScript) GameObject.Find("Fish").GetComponent(typeof (PlayerScript));
	}
	
	
	public virtual void Update()
	{


	one_Jump = playerScript.oneJump;
	two_Jump = playerScript.twoJump;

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
	// Unlike the two-player spanners, the second piece uses a fixed y and z as well as x.
	Spawn(21,-1,-9);

}

public virtual void Spawn (int x, int y, int z) 
{
    if (randomNo <= 5 && emptySpaceSpanned && noOfBasesSpanned <= 6) SapwnBase(x, y, z);
    else if (randomNo > 5 && !emptySpaceSpanned) SapwnNoBase(x, y, z);
    else if (noOfBasesSpanned >= 6 && !emptySpaceSpanned) SapwnNoBase(x, y, z);
    else SapwnBase(x, y, z);
}

public virtual void SapwnBase(int x, int y, int z )
{
	int baseRoll;
	// Range(0, 20) gives 0 to 19, so bases[0] comes 17 times in 20 and bases[1] 3 times in 20.
	baseRoll = UnityEngine.Random.Range(0,20);
	
	if (baseRoll >=3)  Instantiate(bases[0], new Vector3(x,y,z), Quaternion.identity);
	else if (baseRoll <3) Instantiate(bases[1], new Vector3(x,y,z), Quaternion.identity);
	
	noOfBasesSpanned++;
	StartCoroutine(Spanned());
	emptySpaceSpanned = false; 
}

public virtual void SapwnNoBase (int x, int y, int z)
{
	Instantiate(bases[2], new Vector3(x,y,z), Quaternion.identity);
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
