/*
 * On start, fills this object's TextMesh with a two-line prompt telling player 2 where to tap.
 */
using System;
using UnityEngine;


[Serializable]
public class PreGamePopUpText_Player2 : MonoBehaviour
{
    public PreGamePopUpText_Player2()
    {
    }

    public virtual void Start()
	{
		((TextMesh) gameObject.GetComponent(typeof (TextMesh))).text = "Player 2 \n Tap here ";
	}
	
	public virtual void Main()
	{
	}
}
