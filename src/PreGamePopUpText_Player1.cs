/*
 * At start, writes a two-line prompt telling player 1 where to tap into this object's TextMesh.
 */
using System;
using UnityEngine;


[Serializable]
public class PreGamePopUpText_Player1 : MonoBehaviour
{
    public PreGamePopUpText_Player1()
    {
    }

    public virtual void Start()
	{
		((TextMesh) gameObject.GetComponent(typeof (TextMesh))).text = "Player 1 \n Tap Here";
	}

	
	public virtual void Main()
	{
	}
}
