/*
 * The first mouse click anywhere removes this popup and starts the two-player game timer.
 */
using System;
using UnityEngine;

[Serializable]
public class ReadyPopupScript_2Player : MonoBehaviour
{
	public MainGame_2Players mainGame_2player;
	
	public ReadyPopupScript_2Player()
	{
	}
	
	public virtual void Awake()
	{
		mainGame_2player = (MainGame_2Players) GameObject.Find("MainGame_2Players").GetComponent(typeof (MainGame_2Players));
	}
	

	public virtual void Update()
	{
	if(Input.GetMouseButtonDown(0))
	{
		// Destroy is deferred to the end of the frame, so the next line still runs.
		Destroy(gameObject);
		mainGame_2player.timerStarted = true;
	}
	}
	
	public virtual void Main()
	{
	}
	
}
