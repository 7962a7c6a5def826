/* Pop up text saying how to play the game */

using System;
using UnityEngine;


[Serializable]
public class PreGamePopUpText : MonoBehaviour
{
    public PreGamePopUpText()
    {
    }

    public virtual void Start()
	{
		((TextMesh) gameObject.GetComponent(typeof (TextMesh))).text = "You have 30 seconds \n to get as far as possible\n Timer Starts when you do first jump ";
	}

	
	public virtual void Update()
	{
	}

	
	public virtual void Main()
	{
	}
}
