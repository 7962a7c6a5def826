using System;
using UnityEngine;


[Serializable]
public class ReadyPopupScript : MonoBehaviour
{
    public ReadyPopupScript()
    {
    }

    public virtual void Awake()
	{
	}
	
	
	// Function waits for mouse to be clicked and destroys the popup 
	public virtual void Update()
	{
	// Any click anywhere closes it, including the click that makes the first jump.
	if(Input.GetMouseButtonDown(0))
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}

}
